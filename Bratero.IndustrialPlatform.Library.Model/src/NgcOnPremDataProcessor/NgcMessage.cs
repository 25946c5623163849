/*
 * An NgcMessage carries metadata and an optional list of measures, and each measure holds
 * tag/value pairs. The null! initializers only silence nullable warnings; those properties stay
 * null until a caller or deserializer sets them.
 */
namespace Bratero.IndustrialPlatform.Library.Model.NgcOnPremDataProcessor;

public class NgcMessage
{
    public string Id { get; set; }
    public NgcMeta Meta { get; set; } = null!;
    /// <summary>
    /// Nullable, so consumers must handle a message that carries no measures.
    /// </summary>
    public List<NgcMeasure>? Measures { get; set; }
}

public class NgcMeasure
{
    public string ReceivedDate { get; set; } = null!;
    public string MeasureDate { get; set; } = null!;
    public string Comment { get; set; } = null!;
    public string MesureIdHash { get; set; } = null!;
    public List<MeasureValue> MeasureValues { get; set; } = null!;
    public string Id { get; set; }
    public string Design { get; set; }
}

public class MeasureValue
{
    public string Tag { get; set; }
    public string Value { get; set; }
    /// <summary>
    /// Typed as an int, while the measure's own Id is a string.
    /// </summary>
    public Int32 MeasureId { get; set; }
}

public class NgcMeta
{
    public string CpId { get; set; }
    public string DataSourceCpId { get; set; }
    public NgcMsgMeta MsgMeta { get; set; }
}

public class NgcMsgMeta
{
    public string CpType { get; set; }
    public string CpSubType { get; set; }
}
