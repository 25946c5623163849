namespace Bratero.IndustrialPlatform.Library.Base.Annotations
{
    /// <summary>
    /// Defines the types of annotation that may be supported.
    /// </summary>
    public enum AnnotationType
    {
        /// <summary>
        /// Annotations that are applied to context points in Water Quality.
        /// </summary>
        ContextPoint = 1,

        /// <summary>
        /// Annotations that are applied to a wide range of things in eData.
        /// </summary>
        EDataGeneral
    }
}
