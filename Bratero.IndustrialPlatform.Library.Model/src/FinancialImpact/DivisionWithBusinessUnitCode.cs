/*
 * Carries a division's business unit code and name, its account group type id and an IsFiEnabled
 * flag, plus a map that groups such entries under one id string.
 */
namespace Bratero.IndustrialPlatform.Library.Model.FinancialImpact;
public class DivisionWithBusinessUnitCode
{
    public string? BusinessUnitCode { get; set; }

    public string? BusinessUnitName { get; set; }

    public long DivisionalAccountGroupTypeId { get; set; }

    public bool IsFiEnabled { get; set; }
}

public class DivisionWithBusinessUnitCodeMap
{
    public string id{ get; set; }
    public List<DivisionWithBusinessUnitCode> Mapping { get; set; }

}
