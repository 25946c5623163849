using Bratero.EnvisionPlatform.Library.Entity.Mde;

namespace Bratero.EnvisionPlatform.Library.Model.Mde
{
    /// <summary>
    /// class to model Parameter Option Detail
    /// </summary>
    public class ParameterOptionsDetails : ParameterOptionsDetailsEntity
    {
        /// <summary>
        /// constructor
        /// </summary>
        public ParameterOptionsDetails()
        {
        }

        /// <summary>
        /// parameterized constructor
        /// </summary>
        /// <param name="optionGroupId">primary key</param>
        /// <param name="optionId">primary key</param>
        /// <param name="optionText">option text</param>
        public ParameterOptionsDetails(int optionGroupId, int optionId, string optionText) : base(optionGroupId, optionId, optionText)
        {
        }
    }
}
