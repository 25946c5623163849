/*
 * Data-file sheet that adds no state; Init only delegates to the base Sheet setup.
 */
using Bratero.EnvisionPlatform.Library.Base.ConflictResolution;


namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
    public class DataFileSheet : Sheet
    {
        public DataFileSheet() : base( SheetId.DataFile, TpaResources.SheetDataFile ) { }

        public override Sheet Init( Assessment assessment )
        {
            base.Init( assessment );

            return this;
        }
    }
}
