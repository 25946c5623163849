/*
 * Single platform hook for dismissing the on-screen keyboard.
 */
namespace Bratero.Industrial.Mobile.Edata.Edata.Dependencies
{
    public interface IKeyboardInteractions
    {
        void HideKeyboard();
    }
}
