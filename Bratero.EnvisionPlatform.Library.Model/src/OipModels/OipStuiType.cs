/*
 * Pairs a short Stui type id with its name.
 */
namespace Bratero.EnvisionPlatform.Library.Model.OipModels
{
    public class OipStuiType
    {
        public short StuiTypeId { get; set; }
        public string StuiTypeName { get; set; }

        public OipStuiType() { }
    }
}
