using Bratero.EnvisionPlatform.Library.Entity.Mde;

namespace Bratero.EnvisionPlatform.Library.Model.Mde
{
    /// <summary>
    /// Defines the <see cref="StuiType" />.
    /// </summary>
    public class StuiType : StuiTypeEntity
    {
        /// <summary>
        /// Parameterless constructor; all state comes from StuiTypeEntity.
        /// </summary>
        public StuiType()
        {

        }
    }
}
