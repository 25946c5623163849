/*
 * Default probe settings for one pair of probe and tank type. Only the probe and tank type ids are
 * required. Zero point, range, unit and status are nullable, so a default can leave any of them
 * unset; the single constructor still takes every field.
 */
using System;

namespace Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig
{
    public class ProbeTankDefaults
    {
        public Int32 ProbeId { get; set; }
        public Int32 TankTypeId { get; set; }
        public Int32? ProbeMeaZero { get; set; }
        public Decimal? ProbeMeaMin { get; set; }
        public Decimal? ProbeMeaMax { get; set; }
        public Int32? ProbeMeaUOMID { get; set; }
        public Int32? Status { get; set; }

        public ProbeTankDefaults(Int32 probeId, Int32 tankTypeId, Int32? probeMeaZero, Decimal? probeMeaMin,
            Decimal? probeMeaMax, Int32? probeMeaUOMID, Int32? status)
        {
            ProbeId = probeId;
            TankTypeId = tankTypeId;
            ProbeMeaZero = probeMeaZero;
            ProbeMeaMin = probeMeaMin;
            ProbeMeaMax = probeMeaMax;
            ProbeMeaUOMID = probeMeaUOMID;
            Status = status;
        }
    }
}
