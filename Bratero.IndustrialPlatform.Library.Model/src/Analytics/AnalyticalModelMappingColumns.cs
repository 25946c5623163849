using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Bratero.IndustrialPlatform.Library.Model.Analytics
{
    /// <summary>
    /// AnalyticalModelMappingColumns
    /// </summary>
    public class AnalyticalModelMappingColumns
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the name of the field.
        /// </summary>
        /// <value>
        /// The name of the field.
        /// </value>
        public string FieldName { get; set; }

        /// <summary>
        /// Gets or sets the measurement identifier.
        /// </summary>
        /// <value>
        /// The measurement identifier.
        /// </value>
        public int MeasurementId { get; set; }

        /// <summary>
        /// Gets or sets the instance identifier.
        /// </summary>
        /// <value>
        /// The instance identifier.
        /// </value>
        public int InstanceId { get; set; }

        /// <summary>
        /// Gets or sets the stui identifier.
        /// </summary>
        /// <value>
        /// The stui identifier.
        /// </value>
        public int StuiId { get; set; }

        /// <summary>
        /// Gets or sets the type of the stui.
        /// </summary>
        /// <value>
        /// The type of the stui.
        /// </value>
        public int StuiTypeId { get; set; }

        /// <summary>
        /// Gets or sets the type of the datasource.
        /// </summary>
        /// <value>
        /// The type of the datasource.
        /// </value>
        public string DatasourceType { get; set; }

        /// <summary>
        /// Gets or sets the tag.
        /// </summary>
        /// <value>
        /// The tag.
        /// </value>
        public string Tag { get; set; }

        /// <summary>
        /// Gets or sets the type of the agg.
        /// </summary>
        /// <value>
        /// The type of the agg.
        /// </value>
        public string AggType { get; set; }

        /// <summary>
        /// Gets or sets the type of the column.
        /// </summary>
        /// <value>
        /// The type of the column.
        /// </value>
        public string ColumnType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is notification required.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is notification required; otherwise, <c>false</c>.
        /// </value>
        public int IsNotificationRequired { get; set; }

        /// <summary>
        /// Sets the outlier limits.
        /// </summary>
        /// <value>
        /// The outlier limits.
        /// </value>
        public List<OutlierLimits> OutlierLimits { get; set; }

        /// <summary>
        /// Gets or sets the agg level.
        /// </summary>
        /// <value>
        /// The agg level.
        /// </value>
        public string AggLevel { get; set; }

        /// <summary>
        /// Gets or sets the definition identifier.
        /// </summary>
        /// <value>
        /// The definition identifier.
        /// </value>
        public string DefinitionId { get; set; }

        /// <summary>
        /// Gets or sets the type identifier.
        /// </summary>
        /// <value>
        /// The type identifier.
        /// </value>
        public int TypeId { get; set; }

        /// <summary>
        /// Gets or sets the sub type identifier.
        /// </summary>
        /// <value>
        /// The sub type identifier.
        /// </value>
        public int SubTypeId { get; set; }
        /// <summary>
        /// Gets or sets the dependent variables.
        /// </summary>
        /// <value>
        /// The dependent variables.
        /// </value>
        public List<DependentVariables> DependentVariables { get; set; }
    }
}
