/*
 * Two outcomes, with Ok as zero and UndefinedSymbol as the only failure.
 */
namespace Bratero.Industrial.Mobile.Edata.Edata.Dependencies
{
    public enum SymbolStatus
    {
        Ok,
        UndefinedSymbol,
    }
}
