using Bratero.CybeDor.Azure.Core.Library.Entity.Mapping;

namespace Bratero.CybeDor.Azure.Core.Library.Model.Mapping
{
    /// <summary>
    /// Contoller Mapping Model
    /// </summary>
    public class ControllerMapping : ControllerMappingEntity
    {
        /// <summary>
        /// Controller mapping default constructor
        /// </summary>
        public ControllerMapping()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="controllerId"></param>
        /// <param name="levelId"></param>
        /// <param name="levelType"></param>
        public ControllerMapping(int controllerId, int levelId, int levelType)
            : base(controllerId, levelId, levelType)
        {
        }
    }
}
