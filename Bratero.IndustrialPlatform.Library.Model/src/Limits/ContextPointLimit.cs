/*
 * Holds one context point with its measurement, Stui, unit text, symbol, limits and an optional
 * decimal place count, set either through the constructors or through the properties.
 */
using System.Collections.Generic;
using Bratero.CorePlatform.Library.Model.Graph;
using Bratero.CorePlatform.Library.Model.Limits;
using Bratero.CorePlatform.Library.Model.Measurements;

namespace Bratero.IndustrialPlatform.Library.Model.Limits
{
  public class ContextPointLimit
  {
    public ContextPointLite ContextPoint { get; set; }

    public Measurement Measurement { get; set; }

    public Stui Stui { get; set; }

    public string EntrySubunit { get; set; }

    public string Symbol { get; set; }

    /// <summary>
    /// Neither constructor sets this, so it stays null unless assigned through the property.
    /// </summary>
    public string IncomingCurrency { get; set; }
    /// <summary>
    /// Both constructors store the caller's list reference directly, so later changes to that list
    /// show up here.
    /// </summary>
    public List<MeasurementLimit> MeasurementLimits { get; set; }
    /// <summary>
    /// Null when the seven-argument constructor is used, since only the eight-argument one sets it.
    /// </summary>
    public int? DecimalPlaces { get; set; }

    public ContextPointLimit() { }

    public ContextPointLimit(ContextPointLite contextPoint, Measurement measurement, Stui stui, string entryUnit,
        string entrySubunit, string symbol, List<MeasurementLimit> measurementLimits)
    {
      ContextPoint = contextPoint;
      Measurement = measurement;
      Stui = stui;
      EntrySubunit = entrySubunit;
      Symbol = symbol;
      MeasurementLimits = measurementLimits;
    }
    /// <summary>
    /// Makes the same assignments as the constructor above and also sets DecimalPlaces.
    /// </summary>
    public ContextPointLimit(ContextPointLite contextPoint, Measurement measurement, Stui stui, string entryUnit,
        string entrySubunit, string symbol, List<MeasurementLimit> measurementLimits, int? decimalPlaces)
    {
      ContextPoint = contextPoint;
      Measurement = measurement;
      Stui = stui;
      EntrySubunit = entrySubunit;
      Symbol = symbol;
      MeasurementLimits = measurementLimits;
      DecimalPlaces = decimalPlaces;
    }
  }
}
