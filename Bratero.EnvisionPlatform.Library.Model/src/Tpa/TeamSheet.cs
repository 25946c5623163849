/*
 * Team sheet with no fields of its own; Init only runs the base sheet setup.
 */
namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
    public class TeamSheet : Sheet
    {
        public TeamSheet() : base(SheetId.Team, TpaResources.SheetTeam)
        {
        }

        public override Sheet Init(Assessment assessment)
        {
            base.Init(assessment);
            return this;
        }
    }
}
