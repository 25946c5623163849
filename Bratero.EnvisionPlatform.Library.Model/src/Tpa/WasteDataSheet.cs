namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
    /// <summary>
    /// Waste data sheet; needs only base initialization.
    /// </summary>
    public class WasteDataSheet : Sheet
    {
        public WasteDataSheet() : base(SheetId.WasteData, TpaResources.SheetWasteData) { }

        public override Sheet Init(Assessment assessment)
        {
            base.Init(assessment);
            return this;
        }
    }
}
