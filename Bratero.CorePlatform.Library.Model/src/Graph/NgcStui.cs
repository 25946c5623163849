/*
 * Pairs a StuiTypeId with a StuiId; the only constructor stores both unchecked.
 */
namespace Bratero.CorePlatform.Library.Model.Graph
{
    public class NgcStui
    {
        public short StuiTypeId { get; set; }
        public int StuiId { get; set; }
        public NgcStui(short stuiTypeid, int stuiId)
        {
            StuiTypeId = stuiTypeid;
            StuiId = stuiId;
        }
    }
}
