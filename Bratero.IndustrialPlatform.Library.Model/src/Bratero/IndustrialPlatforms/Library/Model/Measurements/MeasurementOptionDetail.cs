 using Bratero.IndustrialPlatform.Library.Entity.Measurements;

namespace Bratero.IndustrialPlatforms.Library.Model.Measurements
{
    /// <summary>
    /// This is a measurement option detail Model. 
    /// This model holds a measurement option (group id, option id, display name, resource name).
    /// </summary>
    public class MeasurementOptionDetail : MeasurementOptionDetailEntity
    {
        #region Constructors
        /// <summary>
        /// Empty constructor so serializers and mappers can build the model.
        /// </summary>
        public MeasurementOptionDetail() : base()
        {
        }

        /// <summary>
        /// Passes every value straight to the entity base, which stores them.
        /// </summary>
        public MeasurementOptionDetail(int optionGroupId, int optionId, string optionName, string optionResourceName) : base(optionGroupId, optionId, optionName, optionResourceName)
        {
        }
        #endregion
    }
}
