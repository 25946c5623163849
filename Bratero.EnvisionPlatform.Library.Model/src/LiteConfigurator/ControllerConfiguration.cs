/*
 * Represents the full configuration of one controller: its id, technology, type, model and serial
 * numbers, system name, request status, an error response, a cache id and modification time, plus
 * its control loop settings, outputs and products. It sits at the top of the object graph, since
 * each ControlLoopSetting in ControlLoopSettings in turn holds a ControlLoopType, parameters,
 * manual controls and timer schedules. Every setter stores the value and then raises
 * PropertyChanged with the property's name, and two nullable timestamps record when config and
 * data files were last received, staying null until set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Bratero.EnvisionPlatform.Library.Model.LiteConfigurator
{
    public class ControllerConfiguration : INotifyPropertyChanged
    { 
        /// <summary>
        /// Non-nullable, so a configuration built with the empty constructor reports
        /// DateTime.MinValue here until a time is assigned.
        /// </summary>
        private DateTime modifiedOn;
        private string errorResponse;
        private Guid cacheId;
        private int controllerId;
        private string controllerTechnology;
        private string controllerType;
        private string controllerModelNumber;
        private string controllerSerialNumber;
        private string controllerSystemName;
        private RequestStatus requestStatus;
        private List<ControlLoopSetting> controlLoopSettings;
        private List<Outputs> outputs;
        private List<Products> products;
        /// <summary>
        /// Nullable so that "never received" is distinct from any real time; both timestamps stay
        /// null unless assigned after construction, since no constructor sets them.
        /// </summary>
        private DateTime? lastConfigReceivedDateTime;
        private DateTime? lastDataFilesReceivedDateTime;

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        public ControllerConfiguration()
        {
        }

        /// <summary>
        /// Maps the timeStamp argument to ModifiedOn and guid to CacheId; ControllerModelNumber,
        /// ControllerSerialNumber, ControllerSystemName and both received timestamps keep their
        /// defaults. Lists are kept by reference, so a caller that later adds to its own list
        /// changes this configuration too, without any PropertyChanged.
        /// </summary>
        public ControllerConfiguration(int controllerId, string controllerTechnology, string controllerType, List<ControlLoopSetting> controlLoopSettings, DateTime timeStamp, RequestStatus requestStatus, string errorResponse, Guid guid, List<Products> products, List<Outputs> outputs)
        {
            ControllerId = controllerId;
            ControllerTechnology = controllerTechnology;
            ControllerType = controllerType;
            ControlLoopSettings = controlLoopSettings;
            ModifiedOn = timeStamp;
            RequestStatus = requestStatus;
            ErrorResponse = errorResponse;
            CacheId = guid;
            this.Products = products;
            this.Outputs = outputs;
        }

        public DateTime ModifiedOn
        {
            get
            {
                return modifiedOn;
            }
            set
            {
                modifiedOn = value;
                OnPropertyChanged("ModifiedOn");
            }
        }

        public string ErrorResponse
        {
            get
            {
                return errorResponse;
            }
            set
            {
                errorResponse = value;
                OnPropertyChanged("ErrorResponse");
            }
        }

        public Guid CacheId
        {
            get
            {
                return cacheId;
            }
            set
            {
                cacheId = value;
                OnPropertyChanged("CacheId");
            }
        }

        /// <summary>
        /// ControllerId is an int, so a configuration from the empty constructor reads 0 until set.
        /// </summary>
        public int ControllerId
        {
            get
            {
                return controllerId;
            }
            set
            {
                controllerId = value;
                OnPropertyChanged("ControllerId");
            }
        }

        public string ControllerTechnology
        {
            get
            {
                return controllerTechnology;
            }
            set
            {
                controllerTechnology = value;
                OnPropertyChanged("ControllerTechnology");
            }
        }

        public string ControllerType
        {
            get
            {
                return controllerType;
            }
            set
            {
                controllerType = value;
                OnPropertyChanged("ControllerType");
            }
        }

        public string ControllerModelNumber
        {
            get
            {
                return controllerModelNumber;
            }
            set
            {
                controllerModelNumber = value;
                OnPropertyChanged("ControllerModelNumber");
            }
        }

        public string ControllerSerialNumber
        {
            get
            {
                return controllerSerialNumber;
            }
            set
            {
                controllerSerialNumber = value;
                OnPropertyChanged("ControllerSerialNumber");
            }
        }

        public string ControllerSystemName
        {
            get
            {
                return controllerSystemName;
            }
            set
            {
                controllerSystemName = value;
                OnPropertyChanged("ControllerSystemName");
            }
        }

        public RequestStatus RequestStatus
        {
            get
            {
                return requestStatus;
            }
            set
            {
                requestStatus = value;
                OnPropertyChanged("RequestStatus");
            }
        }

        /// <summary>
        /// Only replacing the whole list raises ControlLoopSettings; adding or removing settings in
        /// the existing List does not, since List&lt;T&gt; has no change notification.
        /// </summary>
        public List<ControlLoopSetting> ControlLoopSettings
        {
            get
            {
                return controlLoopSettings;
            }
            set
            {
                controlLoopSettings = value;
                OnPropertyChanged("ControlLoopSettings");
            }
        }

        public List<Outputs> Outputs
        {
            get { return outputs; }
            // Raises the event after storing, so a handler that reads Outputs already sees the new
            // list.
            set { outputs = value; OnPropertyChanged("Outputs"); }
        }

        public List<Products> Products
        {
            get { return products; }
            set
            {
                products = value;
                OnPropertyChanged("Products");
            }
        }

        /// <summary>
        /// Gets or sets the last config received time stamp.
        /// </summary>
        public DateTime? LastConfigReceivedDateTime
        {
            get
            {
                return this.lastConfigReceivedDateTime;
            }

            set
            {
                this.lastConfigReceivedDateTime = value;
                // The event follows the assignment, so handlers that read
                // LastConfigReceivedDateTime get the new value, null included when it is cleared.
                this.OnPropertyChanged("LastConfigReceivedDateTime");
            }
        }

        /// <summary>
        /// Gets or sets the last data files received time stamp.
        /// </summary>
        public DateTime? LastDataFilesReceivedDateTime
        {
            get
            {
                return this.lastDataFilesReceivedDateTime;
            }

            set
            {
                this.lastDataFilesReceivedDateTime = value;
                // Assigning null raises the event as well, so listeners learn of a cleared
                // timestamp the same way as of a new one.
                this.OnPropertyChanged("LastDataFilesReceivedDateTime");
            }
        }
    }
}
