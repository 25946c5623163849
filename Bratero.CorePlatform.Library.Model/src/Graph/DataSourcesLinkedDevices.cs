/*
 * Describes one device linked to a data source: name, type, a combined serial/ICCID/IMEI text
 * field, SIM and controller ids, MAC address, other linked devices as text, and an equipment id.
 * SimIpAddress has no constructor parameter and is left null unless set afterwards.
 */
using Bratero.CorePlatform.Library.Base.Graph;

namespace Bratero.CorePlatform.Library.Model.Graph
{
    public class DataSourcesLinkedDevices
    {
        public string DeviceName { get; set; }
        public string DataSourceType { get; set; }
        public string SerialNumberIccidImei { get; set; }
        public string SimIpAddress { get; set; }
        public long SimCpId { get; set; }
        public long ControllerCpId { get; set; }
        public string MacAddress { get; set; }
        public string OtherLinkedDevices { get; set; }
        public long EquipmentCpId { get; set; }
        public DataSourcesLinkedDevices() { }
        /// <summary>
        /// Takes the data source type before the device name, the reverse of the property order.
        /// Both are strings, so swapped arguments compile silently. The SIM, controller and
        /// equipment ids are longs in the same situation.
        /// </summary>
        public DataSourcesLinkedDevices(string dataSourceType, string deviceName, string serialNumberIccidImei, long simCPID, long controllerCPID, string macAddress, string otherLinkedDevices, long equipmentCpId)
        {
            DataSourceType = dataSourceType;
            DeviceName = deviceName;
            SerialNumberIccidImei = serialNumberIccidImei;
            SimCpId = simCPID;
            ControllerCpId = controllerCPID;
            MacAddress = macAddress;
            OtherLinkedDevices = otherLinkedDevices;
            EquipmentCpId = equipmentCpId;
        }
    }
}
