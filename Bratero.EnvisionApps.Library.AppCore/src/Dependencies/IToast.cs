/*
 * Declares one platform hook that shows a string as a toast message.
 */
namespace Bratero.EnvisionApps.Library.AppCore.Dependencies {
    public interface IToast
    {
        void ShowToastMessage(string message);
    }
}
