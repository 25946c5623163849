/*
 * Selects a sample location and a parameter, with a Stui id and a Stui type id that may both be
 * null.
 */
namespace Bratero.EnvisionPlatform.Library.Model.OipModels
{
    public class OipMdeSetupInput
    {
        public int SampleLocationId { get; set; }
        public int ParameterId { get; set; }
        public int? StuiId { get; set; }
        public int? StuiTypeId { get; set; }

        public OipMdeSetupInput() { }
    }
}
