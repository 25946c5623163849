/*
 * Background sheet with no fields of its own; Init only runs the base Sheet setup and returns
 * this.
 */
using Bratero.EnvisionPlatform.Library.Base.ConflictResolution;
using System.ComponentModel.DataAnnotations;


namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
    public class BackgroundSheet : Sheet
    {
      
        public BackgroundSheet() : base( SheetId.Background, TpaResources.SheetBackground ) { }

        public override Sheet Init( Assessment assessment )
        {
            base.Init( assessment );


            return this;
        }

    }
}
