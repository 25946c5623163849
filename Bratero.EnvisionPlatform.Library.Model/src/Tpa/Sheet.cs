/*
 * Base for assessment sheets: the id and title are fixed at construction, and Init links the
 * owning assessment and makes Checked non-null.
 */
using Bratero.EnvisionPlatform.Library.Base.ConflictResolution;
using Newtonsoft.Json;


namespace Bratero.EnvisionPlatform.Library.Model.Tpa
{
    public abstract class Sheet
    {
        SheetId mSheetId;

        [JsonIgnore]
        public string Title { get; private set; }

        [JsonIgnore]
        public Assessment Assessment  { get; private set; }

        public SheetId SheetId
        {
            get
            {
                return mSheetId;
            }
            // Assignments are discarded, so the id stays the one given to the constructor, even
            // when a value is read from JSON.
            set
            {
            }
        }

        public SimpleConflictValue<bool> Checked { get; set; }

        protected Sheet(SheetId id, string title)
        {
            mSheetId = id;
            Title = title;
        }

        public virtual Sheet Init(Assessment assessment)
        {
            Assessment = assessment;
            Checked = Checked ?? new SimpleConflictValue<bool> ();
            return this;
        }
    }
}
