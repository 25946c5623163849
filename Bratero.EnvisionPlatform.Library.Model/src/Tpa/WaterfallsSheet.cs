/*
 * Defines the waterfalls sheet, keyed by SheetId.Waterfalls and titled from its resource string,
 * with no rows or totals of its own.
 */
using Bratero.CybeDor.Azure.Core.Library.Base;
using Bratero.EnvisionPlatform.Library.Base.ConflictResolution;
using Bratero.CybeDor.Azure.Core.Library.Model;
using Newtonsoft.Json;

namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
    public class WaterfallsSheet: Sheet
    {
        public WaterfallsSheet()
        : base(SheetId.Waterfalls, TpaResources.SheetWaterfalls)
        {              
        }

        // ------------------------------------------------------------
        //   Implement base abstract class methods
        // ------------------------------------------------------------
        public override Sheet Init(Assessment assessment)
        {
            // Only the base initialization runs, and returning this lets callers chain the call.
            base.Init(assessment);
            return this;
        }
    }
}
