using System.ComponentModel.DataAnnotations;

namespace Bratero.Modeling.UnitOperation.SBA
{
    /// <summary>
    /// Strong base anion resin types
    /// </summary>
    public enum SBAResinType
    {
        /// <summary>
        /// The Display name gives the label shown for each resin.
        /// </summary>
        [Display(Name = "AMBERJET 4200 Cl")]
        AMBERJET4200Cl = 0,
        [Display(Name = "AMBERJET 4400 Cl")]
        AMBERJET4400Cl = 1,
    }
}
