using Bratero.EnvisionApps.ControllerApp.Models;
using Bratero.EnvisionPlatform.Library.Model.LiteConfigurator;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ControlLoopSetting = Bratero.EnvisionApps.ControllerApp.Models.ControlLoopSetting;
using ControllerConfiguration = Bratero.EnvisionApps.ControllerApp.Models.ControllerConfiguration;
using ControlLoopType = Bratero.EnvisionApps.ControllerApp.Models.ControlLoopType;

namespace Bratero.EnvisionApps.ControllerApp.ViewModels
{
    /// <summary>
    /// Interface for configuration view model
    /// </summary>
    public interface IConfigurationViewModel
    {
        /// <summary>
        /// Return Control Loop Setting by controller Id.
        /// </summary>
        /// <returns></returns>
        ObservableCollection<ControlLoopSetting> GetControlLoopSettingsByControllerId(int controllerId);

        /// <summary>
        /// Return Control Loop List
        /// </summary>
        /// <returns></returns>
        ObservableCollection<ControlLoopType> GetControlLoopByControllerId(int controllerId);

        /// <summary>
        /// Return manual control loop setting
        /// </summary>
        /// <returns></returns>
        ControlLoopSetting GetManualControlLoopSettingByControllerId(int controllerId);

        /// <summary>
        /// Add Controller Configuration by Controller Id
        /// </summary>
        /// <param name="controllerConfiguration"></param>
        /// <returns></returns>
        ControllerConfiguration AddControllerConfiguration(ControllerConfiguration controllerConfiguration);

        /// <summary>
        /// Return Control Loop Setting by controller Id.
        /// </summary>
        /// <returns></returns>
        ControlLoopSetting GetControlLoopSettingByControlLoopIdControllerId(int controllerId, ControlLoopType controlLoopType, ControllerType controllerType);

        /// <summary>
        /// Save Controller Configuration
        /// </summary>
        void PopulateJson(ControllerType controllerType, int conTechId);

        /// <summary>
        /// Return Controller Configuration
        /// </summary>
        /// <returns></returns>
        ControllerConfiguration GetControllerConfiguration();

        /// <summary>
        /// Map the Controller Configuration
        /// </summary>
        void MappingJSON(bool showHideConfiguratorParameter, ControllerType controllerType);

        /// <summary>
        /// Clear Controller Configuration
        /// </summary>
        void ClearControllerConfiguration();
    }
}
