using System.ComponentModel.DataAnnotations;

namespace Bratero.Modeling.UnitOperation.SoftenerInternal
{
    /// <summary>
    /// Softener resin types
    /// </summary>
    public enum ResinType
    {
        /// <summary>
        /// The Display name gives the label shown for each resin.
        /// </summary>
        [Display(Name = "AMBERJET 1000 Na")]
        AMBERJET1000Na = 0,
        [Display(Name = "AMBERLITE IR 120 Na")]
        AMBERLITEIR120Na = 1,
        /// <summary>
        /// Amberlite 200 Na (its own regeneration curves in SoftenerModel).
        /// </summary>
        [Display(Name = "AMBERLITE 200 Na")]
        Amberlite200Na = 2,
    }

    /// <summary>
    /// Calculation modes of the softener
    /// </summary>
    public enum SoftenerCalculationMode
    {
        /// <summary>
        /// The default mode is FirstCase, which is 0.
        /// </summary>
        FirstCase = 0,
        SecondCase = 1,
        ThirdCase = 2,
    }
}
