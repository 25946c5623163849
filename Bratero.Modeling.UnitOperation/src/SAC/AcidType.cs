using System.ComponentModel.DataAnnotations;

namespace Bratero.Modeling.UnitOperation.SAC
{
    /// <summary>
    /// Regenerant acid types
    /// </summary>
    public enum AcidType
    {
        /// <summary>
        /// The Display name gives the label shown for each acid.
        /// </summary>
        [Display(Name = "Hydrochloric Acid")]
        HydrochloricAcid = 0,
        [Display(Name = "Sulfuric Acid")]
        SulfuricAcid = 1,
    }

    /// <summary>
    /// Strong acid cation resin types
    /// </summary>
    public enum SACResinType
    {
        /// <summary>
        /// The Display name gives the label shown for each resin.
        /// </summary>
        [Display(Name = "AMBERJET 1000 H")]
        AMBERJET1000H = 0,
        [Display(Name = "Dowex Marathon C")]
        DowexMarathonC = 1,
    }
}
