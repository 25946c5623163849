/*
 * Groups aggregate measure values; message roots carry lists of these groups.
 */
namespace Bratero.CorePlatform.Library.Model.Calculations;

using Newtonsoft.Json;
using System.Collections.Generic;

public class CalcAggregateMeasure
{
    public List<CalcAggregateMeasureValue> MeasureValues { get; set; }
}
