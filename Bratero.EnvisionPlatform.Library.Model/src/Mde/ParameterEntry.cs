using Bratero.EnvisionPlatform.Library.Entity.Mde;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

namespace Bratero.EnvisionPlatform.Library.Model.Mde
{
    /// <summary>
    /// # An entry for a Parameter for an LED, whether that was created as part of adding an LED or it is 
    /// # being set on an LED. The top level holds the standard, but ParameterMaster holds possible options
    /// # (IsDefault flagged below). The Parameter->UnitOfMeasure holds the entries
    /// create table if not exists MDE.ParameterEntry(
    /// ParameterEntryId int identity not null,
    /// MdeParameterMasterId int not null,		-- refers to values required for this parameter, using ParameterMaster
    /// UomId int,							-- the UOM of the reading entered, or the UOM of the constant entered, or null for no UOM
    /// Constant decimal(38,19),					-- if set, this is the entered value for the constant parameter, or null for no value
    /// StuiId int,							-- what port this param is on, or null if none an not-applicable/
    /// SourceId smallint,					-- what source this reading comes from, maintenance:steady state, non-routine. Completely informational.
    ///   						                -- null for none, or unknown
    /// ConfigurationId int,				--what configuration this is set on, can be null if it is default
    /// CreatedBy int,						-- who created this
    /// CreatedOn datetime2 not null,						-- when this was created
    /// IsEnabled bit not null,				    -- if it is no longer used, this is no longer a valid entry unless historical
    /// ModifiedOn datetime2				    -- when this parameter was modified
    /// )
    /// </summary>
    public class ParameterEntry : ParameterEntryEntity, INotifyPropertyChanged
    {
        private bool isCommentVisible;
        private const string mSourcePrefix = " - ";
        public ParameterEntry() : base() { }
        public ParameterEntry(int parameterEntryId, int mdeParameterMasterId, int? uomId, int createdBy, DateTime createdOn, bool isEnabled, DateTime? modifiedOn, int? stuiId, short? sourceId, string customSource, int? sampleLocationId,bool? isConstant)
         : base(parameterEntryId, mdeParameterMasterId, uomId, createdBy, createdOn, isEnabled, modifiedOn, stuiId, sourceId, customSource, sampleLocationId, isConstant) { }

        public ParameterEntry(int parameterEntryId, int mdeParameterMasterId, int? uomId, int createdBy, DateTime createdOn, bool isEnabled, DateTime? modifiedOn, int? stuiId, short? sourceId, string customSource, int? sampleLocationId, bool hasData, bool? isConstant)
          : base(parameterEntryId, mdeParameterMasterId, uomId, createdBy, createdOn, isEnabled, modifiedOn, stuiId, sourceId, customSource, sampleLocationId, hasData, isConstant) { }

        public ParameterEntry(int parameterEntryId, int mdeParameterMasterId, int levelType, int levelId, int processId, int? uomId, int createdBy, DateTime createdOn, bool isEnabled, DateTime? modifiedOn, int? stuiId, short? sourceId,       string customSource, int? sampleLocationId, bool? isConstant) : base(parameterEntryId, mdeParameterMasterId, levelType, levelId, processId, uomId, createdBy, createdOn, isEnabled, modifiedOn, stuiId, sourceId, customSource, sampleLocationId,  isConstant)
        { }
        public ParameterEntry(int parameterEntryId) : base(parameterEntryId) { }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        public bool IsCommentVisible
        {
            get { return isCommentVisible; }
            set
            {
                // Raises the event on every assignment, even when the value does not change.
                isCommentVisible = value;
                OnPropertyChanged("IsCommentVisible");
            }
        }

        public Stui Stui { get; set; }

        public Source Source { get; set; }

        public Parameter Parameter { get; set; }

        public bool HasReading { get; set; }

        public List<int> ConfigurationIds { get; set; }

        public UnitOfMeasure UnitOfMeasure { get; set; }

        /// <summary>
        /// Scheduled parameter limit group
        /// </summary>
        public ParameterLimitGroup ParameterLimitGroup { get; set; }

        public IEnumerable<ParameterRecipient> ParameterRecipient { get; set; }

        public IEnumerable<FormulaVariableMapping> FormulaVariableMapping { get; set; }

        public List<ParameterOptionsDetails> ParameterOptionsDetails { get; set; }

        /// <summary>
        /// Parameter must be set, since every branch reads it. With a Stui, the display name is a
        /// format string and StuiName fills {0}. For example, "Flow {0}" with Stui "Port 2" gives
        /// "Flow Port 2". A brace that is not a valid placeholder makes String.Format throw
        /// FormatException. With a Stui but no display name, only the source suffix is returned.
        /// Without a Stui, ParameterName is used when the display name is empty.
        /// </summary>
        public string SelectedParameterEntryDisplayName
        {
            get
            {
                if (Stui != null)
                    return String.Format("{0}{1}", String.Format(Parameter.SelectedParameterDisplayName ?? String.Empty, Stui.StuiName), SourceName);
                else if (Stui == null && !string.IsNullOrEmpty(Parameter.SelectedParameterDisplayName))
                    return String.Format("{0}{1}", Parameter.SelectedParameterDisplayName, SourceName);
                else
                    return String.Format("{0}{1}", Parameter.ParameterName, SourceName);
            }
        }

        /// <summary>
        /// Same rules as SelectedParameterEntryDisplayName, except there is no fallback to
        /// ParameterName. With no short name, the result is just the source suffix, or empty.
        /// </summary>
        public string ParameterEntryDisplayShortName
        {
            get
            {
                if (Stui != null)
                    return String.Format("{0}{1}", String.Format(Parameter.ShortParameterDisplayName ?? String.Empty, Stui.StuiName), SourceName);
                else if (Stui == null && !string.IsNullOrEmpty(Parameter.ShortParameterDisplayName))
                    return String.Format("{0}{1}", Parameter.ShortParameterDisplayName, SourceName);
                else
                    return String.Format("{0}{1}", Parameter.ShortParameterDisplayName ?? String.Empty, SourceName); ;
            }
        }

        /// <summary>
        /// Same rules as SelectedParameterEntryDisplayName, using ParameterDisplayName. The
        /// fallback is ParameterName.
        /// </summary>
        public string ParameterEntryDisplayName
        {
            get
            {
                if (this.Stui != null)
                    return String.Format("{0}{1}", String.Format(Parameter.ParameterDisplayName ?? String.Empty, Stui.StuiName), SourceName);
                else if (Stui == null && !string.IsNullOrEmpty(Parameter.ParameterDisplayName))
                    return String.Format("{0}{1}", Parameter.ParameterDisplayName, SourceName);
                else
                    return String.Format("{0}{1}", Parameter.ParameterName, SourceName);
            }
        }

        /// <summary>
        /// Suffix appended to every display name. A null Source gives an empty suffix. SourceId 0
        /// means the free text in CustomSource is shown, and whitespace-only text gives an empty
        /// suffix.
        /// </summary>
        private string SourceName
        {
            get
            {
                if (this.Source == null)
                    return string.Empty;
                else

                    if (this.Source.SourceId == 0)
                {
                    if (!string.IsNullOrWhiteSpace(CustomSource))
                        return "  -  " + CustomSource;
                    else
                        return string.Empty;
                }
                else
                {
                    string sourceName = this.Source.SourceName;

                    // A ResourceName replaces SourceName with a localized string. Its key is
                    // "Source_" plus the name with spaces removed, so "Steady State" looks up
                    // "Source_SteadyState".
                    if (!string.IsNullOrWhiteSpace(this.Source.ResourceName))
                        sourceName = Resources.ResourceManager.GetString("Source_" + this.Source.ResourceName.Replace(" ", ""));

                    // A missing resource returns null, which is passed on as the suffix.
                    // String.Format renders a null argument as empty text.
                    if (!string.IsNullOrWhiteSpace(sourceName))
                        return ("  -  " + sourceName);
                    else
                        return sourceName;
                }
            }
        }

    }
}
