/*
 * Wraps the library ControllerConfiguration so that its loop-setting list holds ControlLoopSetting
 * objects built in this namespace. The copy constructor reads a library instance, copies its
 * scalar and list fields, and converts each loop setting one by one. The field-wise constructor
 * instead takes a ready-made list and also sets RequestStatus, which the copy constructor does not
 * copy. ControllerTechnologyId is declared here and neither constructor sets it.
 */
using System.Collections.Generic;

namespace Bratero.EnvisionApps.ControllerApp.Models
{
    /// <summary>
    /// The class shares its name with its base class, so the base type is always written fully
    /// qualified.
    /// </summary>
    public class ControllerConfiguration : Bratero.EnvisionPlatform.Library.Model.LiteConfigurator.ControllerConfiguration
    {
        public ControllerConfiguration(Bratero.EnvisionPlatform.Library.Model.LiteConfigurator.ControllerConfiguration controllerConfiguration)
        {
            this.ControllerId = controllerConfiguration.ControllerId;
            this.ControllerModelNumber = controllerConfiguration.ControllerModelNumber;
            this.ControllerSerialNumber = controllerConfiguration.ControllerSerialNumber;
            this.ControllerSystemName = controllerConfiguration.ControllerSystemName;
            this.ControllerTechnology = controllerConfiguration.ControllerTechnology;
            this.ControllerType = controllerConfiguration.ControllerType;
            this.ModifiedOn = controllerConfiguration.ModifiedOn;
            this.ErrorResponse = controllerConfiguration.ErrorResponse;
            this.CacheId = controllerConfiguration.CacheId;
            this.LastConfigReceivedDateTime = controllerConfiguration.LastConfigReceivedDateTime;
            this.LastDataFilesReceivedDateTime = controllerConfiguration.LastDataFilesReceivedDateTime;
            this.Outputs = controllerConfiguration.Outputs;
            this.Products = controllerConfiguration.Products;
            // Starts from a fresh empty list, so a null source list still yields a non-null, empty
            // ControlLoopSettings.
            this.ControlLoopSettings = new List<ControlLoopSetting>();
            if (controllerConfiguration.ControlLoopSettings != null)
            {
                foreach (var item in controllerConfiguration.ControlLoopSettings)
                {
                    // Each source item is wrapped in a new ControlLoopSetting in the original
                    // order. An empty source gives an empty list.
                    this.ControlLoopSettings.Add(new ControlLoopSetting(item));
                }
            }
        }

        public ControllerConfiguration() { }

        public ControllerConfiguration(
            int controllerId,
            string controllerTechnology,
            string controllerType,
            List<ControlLoopSetting> controlLoopSettings,
            System.DateTime timeStamp,
            Bratero.EnvisionPlatform.Library.Model.LiteConfigurator.RequestStatus requestStatus,
            string errorResponse,
            System.Guid guid)
        {
            this.ControllerId = controllerId;
            this.ControllerTechnology = controllerTechnology;
            this.ControllerType = controllerType;
            // Stores the caller's list as given, so it may be null here, unlike in the copy
            // constructor.
            this.ControlLoopSettings = controlLoopSettings;
            this.ModifiedOn = timeStamp;
            this.RequestStatus = requestStatus;
            this.ErrorResponse = errorResponse;
            this.CacheId = guid;
        }

        /// <summary>
        /// Neither constructor assigns this property, so it stays 0 until set.
        /// </summary>
        public int ControllerTechnologyId { get; set; }

        /// <summary>
        /// This property hides the base property of the same name. Code that reaches this object
        /// through a base-typed reference sees the base list, which these constructors never set.
        /// </summary>
        public List<ControlLoopSetting> ControlLoopSettings { get; set; }
    }

}
