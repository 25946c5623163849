/*
 * Environmental sheet with no fields of its own; Init only runs the base Sheet setup and returns
 * this.
 */
using Bratero.EnvisionPlatform.Library.Base.ConflictResolution;


namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
    public class EnvironmentalSheet : Sheet
    {
      
        public EnvironmentalSheet() : base( SheetId.Environmental, TpaResources.SheetEnvironmental ) { }

        public override Sheet Init( Assessment assessment )
        {
            base.Init( assessment );


            return this;
        }

    }
}
