/*
 * Describes a cellular module by model, serial number, firmware and radio technology. It also
 * keeps IMEI, the network codes MNC and MCC, GMT offset, model id and cell version as strings.
 */
namespace Bratero.CorePlatform.Library.Model.Universal
{
    public class Module
    {
        public string Model { get; set; }
        public string SerialNumber { get; set; }
        public string FirmwareVersion { get; set; }
        public string RadioTechnology { get; set; }
        public string IMEI { get; set; }
        public string MNC { get; set; }
        public string MCC { get; set; }
        public string GmtOffset { get; set; }
        public string ModelId { get; set; }
        public string CellVer { get; set; }
    }
}
