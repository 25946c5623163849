/*
 * Quality data sheet with no fields of its own; Init only runs the base sheet setup.
 */
namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
    public class QualityDataSheet : Sheet
    {
        public QualityDataSheet() : base(SheetId.QualityData, TpaResources.SheetQualityData)
        {
        }

        public override Sheet Init(Assessment assessment)
        {
            base.Init(assessment);
            return this;
        }
    }
}
