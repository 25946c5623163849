/*
 * Nests measure types under one event code. Each measure type carries a unit, a flow meter type, a
 * disable flag held as a string, and pipe size units, each with a text and a symbol.
 */
using System.Collections.Generic;

public class MeasureTypeList
{
    public int EventCode { get; set; }
    public List<MeasureType> MeasureType { get; set; }
}

public class MeasureType
{
    public int MeasureId { get; set; }
    public string MeasureName { get; set; }
    public string MeasureUnit { get; set; }
    public int FlowMeterType { get; set; }
    public List<PipeSizeUnit> PipeSizeUnit { get; set; }
    public string Disable { get; set; }
}

public class PipeSizeUnit
{
    public string Text { get; set; }
    public string Symbol { get; set; }
}
