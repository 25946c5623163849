/*
 * Pairs an IpAddress string with an EmailFrequency string; both start null.
 */
namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class DataSourceProperty
    {
        public string IpAddress { get; set; }
        public string EmailFrequency { get; set; }
    }
}
