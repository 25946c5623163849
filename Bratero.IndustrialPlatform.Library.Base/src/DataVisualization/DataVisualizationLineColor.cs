namespace Bratero.IndustrialPlatform.Library.Base.DataVisualization
{
    /// <summary>
    /// Enum that holds the multichart currently supported line colours
    /// </summary>
    public enum DataVisualizationLineColor
    {
        /// <summary>
        /// Bratero Blue
        /// </summary>
        BrateroBlue = 1,

        /// <summary>
        /// Yellow
        /// </summary>
        Yellow,

        /// <summary>
        /// Light Blue (Hydra)
        /// </summary>
        LightBlue,

        /// <summary>
        /// Red
        /// </summary>
        Red,

        /// <summary>
        /// Dark Blue (Hydra)
        /// </summary>
        DarkBlue,

        /// <summary>
        /// Orange
        /// </summary>
        Orange,

        /// <summary>
        /// Light Green (Hydra)
        /// </summary>
        LightGreen,

        /// <summary>
        /// Dark Green (Hydra)
        /// </summary>
        DarkGreen,

        /// <summary>
        /// Cool Gray (Hydra)
        /// </summary>
        CoolGray,

        /// <summary>
        /// Aqua Blue (Hydra)
        /// </summary>
        AquaBlue,

        /// <summary>
        /// Black (Hydra)
        /// </summary>
        Black,

        /// <summary>
        /// Brown (Hydra)
        /// </summary>
        Brown
    }
}
