namespace Bratero.CorePlatform.Library.Model.Telemetry.Cooked
{
    /// <summary>
    /// Pairs a recipe id with the step currently running. CurrentStep is a non-nullable int, so an
    /// unset step reads as zero.
    /// </summary>
    public interface IRecipeIngressProperties
    {
        /// <summary>
        /// Recipe ID
        /// </summary>
        string Recipe { get; set; }

        /// <summary>
        /// Recipe step
        /// </summary>
        int CurrentStep { get; set; }
    }
}
