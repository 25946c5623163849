/*
 * Summarizes grouped measurements for a control chart. The constructor copies the groups into an
 * array, feeds each group's mean into the Group statistics, and leaves Cooked empty.
 * GetGroupCountOutsideLimits tests each stored group mean against Group.ControlLimit, so it counts
 * against whatever limit has been set on that object by then. ChartStats adds a control limit and
 * a center to MathNet running statistics.
 */
using Bratero.CorePlatform.Library.Base.Chart;
using MathNet.Numerics.Statistics;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Bratero.CorePlatform.Library.Model.Spc
{
    public abstract class ChartData<TGroupId> where TGroupId : new()
    {
        public abstract ChartType ChartType { get; }
        [JsonIgnore]
        public Group<DateTime>[] Groups { get; set; }

        [JsonIgnore]
        public RunningStatistics RawStats { get; set; }

        public ChartStats Group { get; set; }
        public ChartStats Cooked { get; set; }

        public double StdDevWithin { get; set; }
        public double StdDevOverall { get; set; }

        public ChartData(RunningStatistics rawStats,IEnumerable<Group<DateTime>> groups)
        {
            if (null == groups)
            {
                throw new ArgumentNullException("groups");
            }
            RawStats = rawStats;
            Groups = groups.ToArray();
            // Only group means feed these statistics, so Group.Mean is a mean of means. For
            // example, means 2 and 4 give 3 whatever the group sizes.
            Group = new ChartStats(Groups.Select(x => x.Mean));
            Cooked = new ChartStats();
        }

        public int GetGroupCountOutsideLimits()
        {
            return Groups.Count(x => Group.ControlLimit.BeyondLimits(x.Mean));
        }
    }

    [DataContract]
    public class ChartStats : RunningStatistics
    {
        private double? mCenter = null;

        [DataMember]
        public SpcLimit ControlLimit { get; set; }

        /// <summary>
        /// Center reads the running mean until the internal setter assigns a value, and after that
        /// it stays fixed.
        /// </summary>
        [DataMember]
        public double Center { get { return mCenter ?? base.Mean; } internal set { mCenter = value; } }

        public ChartStats() { ControlLimit = new SpcLimit(); }
        public ChartStats(IEnumerable<double> data) : base(data) { ControlLimit = new SpcLimit(); }
    }
}
