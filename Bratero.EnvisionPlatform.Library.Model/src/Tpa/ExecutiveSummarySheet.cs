/*
 * Executive summary sheet adding no state; Init only delegates to the base Sheet setup and returns
 * this.
 */
using Bratero.EnvisionPlatform.Library.Base.ConflictResolution;


namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
    public class ExecutiveSummarySheet : Sheet
    {
        public ExecutiveSummarySheet() : base( SheetId.ExecutiveSummary, TpaResources.SheetExecutiveSummary ) { }

        public override Sheet Init( Assessment assessment )
        {
            base.Init( assessment );

            return this;
        }
    }
}
