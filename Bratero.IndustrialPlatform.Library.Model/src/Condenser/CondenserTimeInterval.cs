/*
 * Wraps one timestamp string, labelled Time Intervals through DisplayName.
 */
using System.ComponentModel;

namespace Bratero.IndustrialPlatform.Library.Model.Condenser
{
    public class CondenserTimeInterval
    {
        [DisplayName("Time Intervals")]
        public string? TimeStamp { get; set; }
    }
}
