namespace Bratero.CorePlatform.Library.Model.Calculations;

using Bratero.CorePlatform.Library.Model.Telemetry.Cooked;
using Newtonsoft.Json;
using System.Runtime.Serialization;

/// <summary>
/// Represents a class for measure values.
/// </summary>
[DataContract]
public class CalcMeasureAvgValue : CookedMeasurement
{
    /// <summary>
    /// Gets or sets the sum of measure values.
    /// </summary>
    /// <value>
    /// The sum of measure values.
    /// </value>
    [DataMember]
    public double AvgTotal { get; set; }

    /// <summary>
    /// Gets or sets the count of measure values.
    /// </summary>
    /// <value>
    /// The count of measure values.
    /// </value>
    [DataMember]
    public int AvgCount { get; set; }

    /// <summary>
    /// Gets or sets the interval date.
    /// </summary>
    /// <value>
    /// The interval date.
    /// </value>
    [DataMember]
    public string? MeasureDate { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="CalcMeasureAvgValue"/> class.
    /// </summary>
    public CalcMeasureAvgValue()
    {
    }

    /// <summary>
    /// Builds a new averaged item from a template item and newly computed totals. DisplayName is
    /// not copied.
    /// </summary>
    public CalcMeasureAvgValue(CalcMeasureAvgValue avgMeasureItem, double avgValue, double avgTotal, int avgCount, string phMeasureId)
    {
        this.MeasureId = avgMeasureItem.MeasureId;
        this.Instance = avgMeasureItem.Instance;
        this.Tag = avgMeasureItem.Tag;
        this.Text = avgMeasureItem.Text;
        this.StuiTypeId = avgMeasureItem.StuiTypeId;
        this.StuiId = avgMeasureItem.StuiId;
        this.AggType = avgMeasureItem.AggType;
        this.AggInterval = avgMeasureItem.AggInterval;
        this.Source = avgMeasureItem.Source;
        // phMeasureId must parse as an int, or this throws. For that one measure, the average is
        // stored as its negative base-10 log; for example, an average of 1e-7 gives 7. A zero
        // average gives +Infinity and a negative one gives NaN.
        this.Value = avgMeasureItem.MeasureId == Convert.ToInt32(phMeasureId)
            ? -Math.Log10(avgValue)
            : avgValue;
        this.AvgTotal = avgTotal;
        this.AvgCount = avgCount;
        this.UnkUnit = avgMeasureItem.UnkUnit;
        this.MeasureDate = avgMeasureItem.MeasureDate;
        this.Comment = avgMeasureItem.Comment;
        this.ValueLow = avgMeasureItem.ValueLow;
        this.ValueHigh = avgMeasureItem.ValueHigh;
        this.Is3DVisible = avgMeasureItem.Is3DVisible;
    }
}
