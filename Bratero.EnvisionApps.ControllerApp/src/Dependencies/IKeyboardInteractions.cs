namespace Bratero.EnvisionApps.ControllerApp.Dependencies
{
    /// <summary>
    /// Interface to interact with the keyboard.
    /// </summary>
    public interface IKeyboardInteractions
    {
        /// <summary>
        /// Method to hide the keyboard
        /// </summary>
        void HideKeyboard();
    }
}
