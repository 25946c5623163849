/*
 * Describes one business unit by code, display name, resource name and an enabled flag; the
 * four-argument constructor copies each value, and the parameterless one leaves the strings null
 * and IsEnabled false.
 */
namespace Bratero.IndustrialPlatform.Library.Entity.Graph
{
    public class BusinessUnitEntity
    {
        public string BusinessUnitCode { get; set; }

        public string BusinessUnitName { get; set; }

        public string BusinessUnitResourceName { get; set; }

        public bool IsEnabled { get; set; }

        public BusinessUnitEntity()
        {
        }

        public BusinessUnitEntity(string businessUnitCode, string businessUnitName, string businessUnitResourceName, bool isEnabled)
        {
            BusinessUnitCode = businessUnitCode;
            BusinessUnitName = businessUnitName;
            BusinessUnitResourceName = businessUnitResourceName;
            IsEnabled = isEnabled;
        }
    }
}
