/*
 * Pairs a metallurgy id and name with a StuiId, and the constructor that takes parameters assigns
 * the three values unchanged.
 */
namespace Bratero.CorePlatform.Library.Entity.Measurements
{
    public class ObcCorrosionEntity
    {
        public short MetallurgyId { get; set; }
        public string MetallurgyName { get; set; }
        public int StuiId { get; set; }

        public ObcCorrosionEntity()
        {
        }

        public ObcCorrosionEntity(short metallurgyId, string metallurgyName, int stuiId)
        {
            this.MetallurgyId = metallurgyId;
            this.MetallurgyName = metallurgyName;
            this.StuiId = stuiId;
        }
    }
}
