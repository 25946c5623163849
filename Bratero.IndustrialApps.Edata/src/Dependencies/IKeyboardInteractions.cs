/*
 * Declares a single parameterless operation, HideKeyboard, with no result.
 */
namespace Bratero.IndustrialApps.Edata.Dependencies
{
    public interface IKeyboardInteractions
    {
        void HideKeyboard();
    }
}
