namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
    /// <summary>
    /// Water balance sheet; needs only base initialization.
    /// </summary>
    public class WaterBalanceSheet : Sheet
    {
        public WaterBalanceSheet() : base(SheetId.WaterBalance, TpaResources.SheetWaterBalance) { }

        public override Sheet Init(Assessment assessment)
        {
            base.Init(assessment);
            return this;
        }
    }
}
