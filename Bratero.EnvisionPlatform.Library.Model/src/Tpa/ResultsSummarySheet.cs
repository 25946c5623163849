/*
 * Results summary sheet with no fields of its own; Init only runs the base sheet setup.
 */
namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
    public class ResultsSummarySheet : Sheet
    {
        public ResultsSummarySheet() : base(SheetId.ResultsSummary, TpaResources.SheetResultsSummary)
        {
        }

        public override Sheet Init(Assessment assessment)
        {
            base.Init(assessment);
            return this;
        }
    }
}
