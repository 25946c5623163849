using Bratero.EnvisionPlatform.Library.Entity.Mde;
using System.Collections.Generic;
using System.ComponentModel;

namespace Bratero.EnvisionPlatform.Library.Model.Mde
{
    /// <summary>
    /// Extends the sample location entity with UI state. Only the two visibility flags raise
    /// PropertyChanged; the other added properties are plain auto-properties.
    /// </summary>
    public class SampleLocation : SampleLocationEntity, INotifyPropertyChanged
    {
        private bool parameterEntriesVisible;
        private bool isCommentVisible;

        /// <summary>
        /// Every constructor starts with an empty ParameterEntries list and entries shown, so
        /// callers can add entries without a null check.
        /// </summary>
        public SampleLocation()
        {
            this.ParameterEntries = new List<ParameterEntry>();
            // This goes through the setter, but no handler can be attached yet, so the event
            // raised here reaches nobody. The other constructors write the field directly with the
            // same effect.
            this.ParameterEntriesVisible = true;
        }

        /// <summary>
        /// Initializes a new instance of the SampleLocation class.
        /// </summary>
        /// <param name="sampleLocationId">Primary key of sample location table.</param>
        /// <param name="sampleLocationName">Name of the sample location.</param>
        /// <param name="facilityId">Identifier of facility the sample location table belongs to.</param>
        /// <param name="systemId">Identifier of system.</param>
        /// <param name="unitOptId">Unit opt identifier.</param>
        /// <param name="portTypeId">Port type identifier</param>
        public SampleLocation(int sampleLocationId, string sampleLocationName, int facilityId, int? systemId, int? unitOptId, int? portTypeId) : base(sampleLocationId, sampleLocationName, facilityId, systemId, unitOptId, portTypeId)
        {
            this.ParameterEntries = new List<ParameterEntry>();
            this.parameterEntriesVisible = true;
        }

        /// <summary>
        /// Only this overload sets BaseUnit, TankMax and AssetCpID; the other constructors leave
        /// them null.
        /// </summary>
        public SampleLocation(int sampleLocationId, string sampleLocationName, int facilityId, int? systemId, int? unitOptId, int? portTypeId, string baseUnit, double? tankMax, long? assetCpID)
            : base(sampleLocationId, sampleLocationName, facilityId, systemId, unitOptId, portTypeId)
        {
            this.ParameterEntries = new List<ParameterEntry>();
            this.parameterEntriesVisible = true;
            this.BaseUnit = baseUnit;
            this.TankMax = tankMax;
            this.AssetCpID = assetCpID;
        }

        public SampleLocation(int systemId, string sampleLocationName, int facilityId) : base (systemId, sampleLocationName, facilityId)
        {
            this.ParameterEntries = new List<ParameterEntry>();
            this.parameterEntriesVisible = true;
        }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Invokes this event whenever a specific property is changed.
        /// </summary>
        /// <param name="name">Name of the property which has changed.</param>
        protected void OnPropertyChanged(string name)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
              handler(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// Gets and sets the parameter entries for the particular sample location. 
        /// </summary>
        public List<ParameterEntry> ParameterEntries { get; set; }

        /// <summary>
        /// Gets and sets the parameter entry visibility of the sample location.
        /// </summary>
        public bool ParameterEntriesVisible
        {
            get
            {
                return this.parameterEntriesVisible;
            }
            set
            {
                // Raises the event on every assignment, even when the value is unchanged. The name
                // string must match the property name or bindings will not update.
                this.parameterEntriesVisible = value;
                this.OnPropertyChanged("ParameterEntriesVisible");
            }
        }

        /// <summary>
        /// Gets and sets the comments visibility.
        /// </summary>
        public bool IsCommentVisible
        {
            get
            {
                return this.isCommentVisible;
            }
            set
            {
                this.isCommentVisible = value;
                this.OnPropertyChanged("IsCommentVisible");
            }
        }

        /// <summary>
        /// Gets and sets the sample location base unit.
        /// </summary>
        public string BaseUnit { get; set; }

        /// <summary>
        /// Gets or sets the tank max.
        /// </summary>
        public double? TankMax { get; set; }

        /// <summary>
        /// Gets or sets the asset identifier.
        /// </summary>
        public long? AssetCpID { get; set; }

    }
}
