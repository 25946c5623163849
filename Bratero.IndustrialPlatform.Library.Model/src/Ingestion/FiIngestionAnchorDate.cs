/*
 * Carries five optional anchor timestamps: NW, FnB and RK anchors plus delete anchors for NW and
 * FnB. Null means that anchor is not set.
 */
using System;

namespace Bratero.IndustrialPlatform.Library.Model.Ingestion
{
    public class FiIngestionAnchorDate
    {
        public DateTime? NWAnchorDate { get; set; }

        public DateTime? FnBAnchorDate { get; set; }

        public DateTime? RKAnchorDate { get; set; }

        public DateTime? NWDeleteAnchorDate { get; set; }

        public DateTime? FnBDeleteAnchorDate { get; set; }
    }
}
