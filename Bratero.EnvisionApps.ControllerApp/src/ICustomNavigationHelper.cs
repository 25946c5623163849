using System;

namespace Bratero.EnvisionApps.ControllerApp
{
    /// <summary>
    /// Interface to add/receive key-values in PageAppearing and HasNavigationParameter methods.
    /// </summary>
    public interface ICustomNavigationHelper
    {
        /// <summary>
        /// Method to add key-value in PageAppearing method.
        /// </summary>
        /// <param name="navigationParameterConstant"></param>
        /// <param name="value"></param>
        void SetNavigationParameter(string navigationParameterConstant, Object value);

        /// <summary>
        /// Method to receive value based on the key on HasNavigationParameter method
        /// </summary>
        /// <param name="navigationParameterConstant"></param>
        /// <returns></returns>
        Object GetNavigationParameter(string navigationParameterConstant);

        /// <summary>
        /// Method to check whether received the value based on the key or not.
        /// </summary>
        /// <param name="navigationParameterConstant"></param>
        /// <returns></returns>
        bool HasNavigationParameter(string navigationParameterConstant);

        /// <summary>
        /// To clear the navigation parameters added in NavigationParameters dicctionary object.
        /// </summary>
        void ClearNavigationParameters();
    }
}
