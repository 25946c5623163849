/*
 * Holds a device's extra network, Modbus and approval fields as a simple property bag. The
 * constructor starts Attachments as an empty list, so files can be added straight away. Every
 * field is a string, even flags and statuses, except ApprovedOn, which stays DateTime.MinValue
 * until it is assigned.
 */
using System;
using System.Collections.Generic;

namespace Bratero.EnvisionPlatform.Library.Model.DeviceManagement
{
    public class AdditionalDetails
    {
        public AdditionalDetails()
        {
            Attachments = new List<FileDetails>();
        }

        public string TypeOfModbusInUse { get; set; }
        public string IsVelrirelProvidedDevice { get; set; }
        public string DeviceDescription { get; set; }
        public string IpAddress { get; set; }
        public string SubnetMask { get; set; }
        public string DefaultGateway { get; set; }
        public string PublicIpAddress { get; set; }
        public string ApprovalStatus { get; set; }
        public string Approver { get; set; }
        public string ApprovedBy { get; set; }
        public DateTime ApprovedOn { get; set; }
        public string GeneralComments { get; set; }
        public string ModbusMasterAddress { get; set; }
        public string ModbusPeerAddress { get; set; }
        public string NGCModbusConfig { get; set; }
        public List<FileDetails> Attachments { get; set; }
    }
}
