using System.Globalization;
using System.Runtime.Serialization;
using Bratero.CorePlatform.Library.Model.Telemetry.Cooked;
using Newtonsoft.Json;

namespace Bratero.CorePlatform.Library.Model.Calculations;


/// <summary>
/// Represents a class for measure values.
/// </summary>
[DataContract]
public class CalcAggregateMeasureValue : CookedMeasurement
{

    /// <summary>
    /// Gets or sets the measure date.
    /// </summary>
    /// <value>
    /// The measure date.
    /// </value>
    [DataMember]
    public DateTime? MeasureDate { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="CalcAggregateMeasureValue"/> class.
    /// </summary>
    public CalcAggregateMeasureValue()
    {
    }

    /// <summary>
    /// Copies the averaged measurement into the aggregate shape. AvgTotal and AvgCount are not
    /// copied.
    /// </summary>
    public CalcAggregateMeasureValue(CalcMeasureAvgValue measureValue)
    {
        this.MeasureId = measureValue.MeasureId;
        this.Instance = measureValue.Instance;
        this.Tag = measureValue.Tag;
        this.DisplayName = measureValue.DisplayName;
        this.Text = measureValue.Text;
        this.StuiTypeId = measureValue.StuiTypeId;
        this.StuiId = measureValue.StuiId;
        this.AggType = measureValue.AggType;
        this.AggInterval = measureValue.AggInterval;
        this.Source = measureValue.Source;
        this.Value = measureValue.Value;
        this.UnkUnit = measureValue.UnkUnit;
        // The date string is parsed with the invariant culture. A null string gives
        // null.
        this.MeasureDate = measureValue.MeasureDate == null ? null : Convert.ToDateTime(measureValue.MeasureDate, CultureInfo.InvariantCulture);
        this.Comment = measureValue.Comment;
        this.ValueLow = measureValue.ValueLow;
        this.ValueHigh = measureValue.ValueHigh;
        this.Is3DVisible = measureValue.Is3DVisible;
    }
}
