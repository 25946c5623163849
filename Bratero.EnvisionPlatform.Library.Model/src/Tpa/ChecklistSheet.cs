/*
 * Keeps one ChecklistItem per ChecklistItemId, built from ChecklistItem.ChecklistDays after the
 * base sheet setup.
 */
using System.Collections.Generic;


namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
    public class ChecklistSheet : Sheet
    {
      
        public Dictionary<ChecklistItemId, ChecklistItem> Items
        {
            get;
            set;
        }

        public ChecklistSheet() : base( SheetId.Checklist, TpaResources.SheetChecklist ) { }

        public override Sheet Init( Assessment assessment )
        {
            base.Init( assessment );

            // not yet initialized
            if( Items == null )
            {
                // create the list
                Items = new Dictionary<ChecklistItemId, ChecklistItem>( 58 );
                
                // Fresh sheet: every table entry becomes a new item with its default day, and Add
                // throws if the table repeats a key.
                foreach( var cl in ChecklistItem.ChecklistDays )
                {
                    Items.Add( cl.Key, new ChecklistItem().Init( cl.Key, cl.Value ) );
                }
            }
            else
            {
                // Loaded sheet: only keys missing from Items are added, so existing items keep
                // their stored Day and state even if the table's day differs.
                foreach( var cl in ChecklistItem.ChecklistDays )
                {
                    if( !Items.ContainsKey( cl.Key ) ) { Items.Add( cl.Key, new ChecklistItem().Init( cl.Key, cl.Value ) ); }
                }
            }
            

            return this;
        }

    } // ChecklistSheet
}
