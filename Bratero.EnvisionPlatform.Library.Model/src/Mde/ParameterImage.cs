namespace Bratero.EnvisionPlatform.Library.Model.Mde
{
    /// <summary>
    /// Class to model image of the parameter
    /// </summary>
    public class ParameterImage
    {
        /// <summary>
        /// constructor
        /// </summary>
        public ParameterImage()
        {
        }

        /// <summary>
        /// Parameter properties Mapped in the Json file
        /// </summary>
        public ParameterData Properties { get; set; }

        /// <summary>
        /// Represent the parameter image in byte format
        /// </summary>
        public byte[] ImageByte { get; set; }
    }
}
