/*
 * Groups module, SIM and communication data for one equipment context ingestion; a plain container
 * with no logic.
 */
using Bratero.CorePlatform.Library.Model.Telemetry.Cooked;
using Bratero.CorePlatform.Library.Model.Universal;

namespace Bratero.CorePlatform.Library.Model.Equipment
{
    public class EquipmentContextIngestion
    {
        public Module Module { get; set; }

        public Sim SimInfo { get; set; }

        public Communication Communication { get; set; }
    }
} 
