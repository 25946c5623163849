namespace Bratero.CorePlatform.Library.Model.Measurements
{
    using Bratero.CorePlatform.Library.Entity.Measurements;

    /// <summary>
    /// Class for Metallurgy type.
    /// </summary>
    public class ObcCorrosion : ObcCorrosionEntity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ObcCorrosion"/> class.
        /// </summary>
        public ObcCorrosion()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ObcCorrosion "/> class.
        /// </summary>
        /// <param name="metallurgyId"> The Code.</param>
        /// <param name="metallurgyName"> The Name.</param>
        /// <param name="stuiId"> The STUI ID.</param>
        public ObcCorrosion(short metallurgyId, string metallurgyName, int stuiId)
            : base(metallurgyId, metallurgyName, stuiId)
        {
        }
    }
}
