/*
 * Probe mapping entry holding the measurement range, unit id, status, distance limits and
 * enablement settings as flat properties. The two full constructors set the same fifteen
 * properties in the same order. The longer one also replaces the data source list with the list
 * passed in, while the shorter one and the parameterless constructor keep the empty list from the
 * initializer.
 */
using System;
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Telemetry.AssetCreationConfig
{
    public class ProbeMapList
    {
        public Int32 ProbeId { get; set; }
        public String ProbeName { get; set; }
        public String ProbeModel { get; set; }
        public Int32 ProbeMeaZero { get; set; }
        /// <summary>
        /// This flag, like UseCustomMinMax and EnabledForObc, is stored as an integer rather than a
        /// boolean.
        /// </summary>
        public Int32 ProbeMeaIsInverse { get; set; }
        public Decimal ProbeMeaMin { get; set; }
        public Decimal ProbeMeaMax { get; set; }
        public Int32 ProbeMeaUOMID { get; set; }
        public String PartNumber { get; set; }
        public Int32 Status { get; set; }
        /// <summary>
        /// The distance limits are nullable, unlike the decimal measurement limits, so an unset
        /// distance differs from zero.
        /// </summary>
        public Int32? ProbeDistMin { get; set; }
        public Int32? ProbeDistMax { get; set; }
        public Int32 UseCustomMinMax { get; set; }
        public Int32 BlockingDistance { get; set; }
        public Int32 EnabledForObc { get; set; }
        /// <summary>
        /// Created empty, so an entry built without a list does not hold null unless a caller
        /// replaces it.
        /// </summary>
        public List<Int32> EnabledForDataSources { get; set; } = new List<Int32>();

        public ProbeMapList() { }

        public ProbeMapList(Int32 probeId, String probeName, String probeModel, Int32 probeMeaZero, Int32 probeMeaIsInverse,
            Decimal probeMeaMin, Decimal probeMeaMax, Int32 probeMeaUOMID, String partNumber, Int32 status, Int32? probeDistMin,
            Int32? probeDistMax, Int32 useCustomMinMax, Int32 blockingDistance, Int32 enabledForObc)
        {
            ProbeId = probeId;
            ProbeName = probeName;
            ProbeModel = probeModel;
            ProbeMeaZero = probeMeaZero;
            ProbeMeaIsInverse = probeMeaIsInverse;
            ProbeMeaMin = probeMeaMin;
            ProbeMeaMax = probeMeaMax;
            ProbeMeaUOMID = probeMeaUOMID;
            PartNumber = partNumber;
            Status = status;
            ProbeDistMin = probeDistMin;
            ProbeDistMax = probeDistMax;
            UseCustomMinMax = useCustomMinMax;
            BlockingDistance = blockingDistance;
            EnabledForObc = enabledForObc;
        }
        /// <summary>
        /// Passing null for enabledForDataSources replaces the empty default with null.
        /// </summary>
        public ProbeMapList(Int32 probeId, String probeName, String probeModel, Int32 probeMeaZero, Int32 probeMeaIsInverse,
            Decimal probeMeaMin, Decimal probeMeaMax, Int32 probeMeaUOMID, String partNumber, Int32 status, Int32? probeDistMin,
            Int32? probeDistMax, Int32 useCustomMinMax, Int32 blockingDistance, Int32 enabledForObc, List<Int32> enabledForDataSources)
        {
            ProbeId = probeId;
            ProbeName = probeName;
            ProbeModel = probeModel;
            ProbeMeaZero = probeMeaZero;
            ProbeMeaIsInverse = probeMeaIsInverse;
            ProbeMeaMin = probeMeaMin;
            ProbeMeaMax = probeMeaMax;
            ProbeMeaUOMID = probeMeaUOMID;
            PartNumber = partNumber;
            Status = status;
            ProbeDistMin = probeDistMin;
            ProbeDistMax = probeDistMax;
            UseCustomMinMax = useCustomMinMax;
            BlockingDistance = blockingDistance;
            EnabledForObc = enabledForObc;
            EnabledForDataSources = enabledForDataSources;
        }
    }
}
