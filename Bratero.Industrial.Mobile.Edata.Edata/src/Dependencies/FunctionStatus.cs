/*
 * Three outcomes with Ok as zero: an undefined function or a wrong parameter count.
 */
namespace Bratero.Industrial.Mobile.Edata.Edata.Dependencies
{
    public enum FunctionStatus
    {
        Ok,
        UndefinedFunction,
        WrongParameterCount,
    }
}
