using Bratero.CorePlatform.Library.Model.Common;
using System.Collections.Generic;

namespace Bratero.CorePlatform.Library.Model.Measurements
{
    /// <summary>
    /// Model to represent data source hierarchy
    /// </summary>
    public class Datasources
    {
        /// <summary>
        /// Gets or sets the automated datasource count.
        /// </summary>
        /// <value>
        /// The automated data source count.
        /// </value>
        public int AutomatedCount { get; set; }
        /// <summary>
        /// Gets the manual data source count.
        /// </summary>
        /// <value>
        /// The manual data source count.
        /// </value>
        public int ManualCount { get; set; }
        /// <summary>
        /// Gets the total data sources.
        /// </summary>
        /// <value>
        /// The total data sources.
        /// </value>
        public int TotalCount
        {
            // Derived on every read and has no setter, so Newtonsoft writes it out but ignores it
            // on input. Addition is unchecked by default, so sums past int.MaxValue wrap negative.
            // Example: 3 automated + 5 manual gives 8.
            get { return AutomatedCount + ManualCount; }
        }

        /// <summary>
        /// Gets or sets the measurements mapped count.
        /// </summary>
        /// <value>
        /// The measurements mapped count.
        /// </value>
        public int MeasurementsMappedCount { get; set; }

        /// <summary>
        /// Gets or sets the measurements to be mapped count.
        /// </summary>
        /// <value>
        /// The measurements to be mapped count.
        /// </value>
        public int MeasurementsToBeMappedCount { get; set; }

        /// <summary>
        /// Gets or sets the datasource list.
        /// </summary>
        /// <value>
        /// The datasource list.
        /// </value>
        public List<KeyValuePair<string, List<Datasource>>> DatasourceList
        {
            get { return mDatasourceList; }
            set { mDatasourceList = value; }
        }

        /// <summary>
        /// Starts as an empty list, so the parameterless constructor never yields a null
        /// DatasourceList. The setter and the full constructor can still replace it with null.
        /// </summary>
        private List<KeyValuePair<string, List<Datasource>>> mDatasourceList = new List<KeyValuePair<string, List<Datasource>>>();

        /// <summary>
        /// Initializes a new instance of the <see cref="Datasources"/> class.
        /// </summary>
        public Datasources()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Datasources"/> class.
        /// </summary>
        /// <param name="datasourceList">datasource list.</param>
        /// <param name="automatedCount">The automated count.</param>
        /// <param name="manualCount">The manual count.</param>
        public Datasources(List<KeyValuePair<string, List<Datasource>>> datasourceList, int automatedCount, int manualCount, int measurementsMappedCount, int measurementsToBeMappedCount)
        {
            // Stores the caller's list reference itself, so later changes the caller makes to that
            // list show through this object.
            DatasourceList = datasourceList;
            AutomatedCount = automatedCount;
            ManualCount = manualCount;
            MeasurementsMappedCount = measurementsMappedCount;
            MeasurementsToBeMappedCount = measurementsToBeMappedCount;
        }
    }
}
