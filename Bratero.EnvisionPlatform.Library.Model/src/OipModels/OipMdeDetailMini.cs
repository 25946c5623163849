/*
 * Reduced form of OipMdeDetail with only the facility, sample location, parameter, Stui and
 * unit-of-measure fields.
 */
namespace Bratero.EnvisionPlatform.Library.Model.OipModels
{
    public class OipMdeDetailMini
    {
        public int FacilityId { get; set; }
        public int SampleLocationId { get; set; }
        public int ParameterId { get; set; }
        /// <summary>
        /// StuiId and UnitOfMeasureId are nullable, but the constructor takes plain ints, so only
        /// the parameterless path leaves them null.
        /// </summary>
        public int? StuiId { get; set; }
        public int? UnitOfMeasureId { get; set; }
        public string UnitOfMeasureName { get; set; }

        public OipMdeDetailMini() { }

        public OipMdeDetailMini(int facilityId, int sampleLocationId, int parameterId, int stuiId,
            int unitOfMeasureId, string unitOfMeasureName)
        {
            this.FacilityId = facilityId;
            this.SampleLocationId = sampleLocationId;
            this.ParameterId = parameterId;
            this.StuiId = stuiId;
            this.UnitOfMeasureId = unitOfMeasureId;
            this.UnitOfMeasureName = unitOfMeasureName;
        }
    }
}
