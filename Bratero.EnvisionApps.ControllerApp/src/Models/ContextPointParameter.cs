/*
 * Carries one context point's identity, type, subtype, status and asset performance for display,
 * all as plain auto-properties that do not raise PropertyChanged when set.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

using Bratero.EnvisionPlatform.Library.Base.Oip;
using Bratero.CorePlatform.Library.Base.Graph;

namespace Bratero.EnvisionApps.ControllerApp.Models
{
    public class ContextPointParameter : INotifyPropertyChanged
    {
        /// <summary>
        /// Only the numeric type and status ids and their pretty names are stored; the
        /// ContextPointType and ContextPointStatusType objects are left null for the caller to
        /// fill.
        /// </summary>
        public ContextPointParameter(long contextPointId, string contextPointName, int contextPointStatusTypeId,
            int contextPointTypeId, int contextPointSubTypeId, string contextPointSubTypeName,
            string contextPointStatusTypePrettyName, string contextPointTypePrettyName,
            double? assetPerformancePct, string assetPerformanceColor)
        {
            this.ContextPointId = contextPointId;
            this.ContextPointName = contextPointName;
            this.ContextPointStatusTypeId = contextPointStatusTypeId;
            this.ContextPointTypeId = contextPointTypeId;
            this.ContextPointSubTypeId = contextPointSubTypeId;
            this.ContextPointSubTypeName = contextPointSubTypeName;
            this.ContextPointStatusTypePrettyName = contextPointStatusTypePrettyName;
            this.ContextPointTypePrettyName = contextPointTypePrettyName;
            this.AssetPerformancePct = assetPerformancePct;
            this.AssetPerformanceColor = assetPerformanceColor;
        }

        /// <summary>
        /// Leaves ContextPointTypePrettyName null for good, since that property has no setter and
        /// only the other constructor assigns it.
        /// </summary>
        public ContextPointParameter()
        {
        }

        /// <summary>
        /// Nullable, so a missing percentage stays distinct from 0; the colour is kept as a string
        /// next to it.
        /// </summary>
        public double? AssetPerformancePct { get; set; }
        public string AssetPerformanceColor { get; set; }
        public long ContextPointId { get; set; }
        public string ContextPointName { get; set; }
        public int ContextPointStatusTypeId { get; set; }
        public int ContextPointTypeId { get; set; }
        public ContextPointType ContextPointType { get; set; }
        /// <summary>
        /// Get-only: it can be set only inside a constructor of this class, unlike the status
        /// pretty name, which stays settable.
        /// </summary>
        public string ContextPointTypePrettyName { get; }
        public int ContextPointSubTypeId { get; set; }
        public string ContextPointSubTypeName { get; set; }
        public ContextPointStatusType ContextPointStatusType { get; set; }
        public string ContextPointStatusTypePrettyName { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
