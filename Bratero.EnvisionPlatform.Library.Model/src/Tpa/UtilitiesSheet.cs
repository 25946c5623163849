/*
 * Utilities sheet with no fields of its own; Init only runs the base sheet setup and returns
 * itself.
 */
namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
    public class UtilitiesSheet : Sheet
    {
        public UtilitiesSheet() : base(SheetId.Utilities, TpaResources.SheetUtilities)
        {
        }

        public override Sheet Init(Assessment assessment)
        {
            base.Init(assessment);
            return this;
        }
    }
}
