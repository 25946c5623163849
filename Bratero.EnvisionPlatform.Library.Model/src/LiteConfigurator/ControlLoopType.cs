/*
 * Describes the type of one control loop: identifiers and display names for the loop type and
 * control method, a status and an error message as strings, a train info string, and the product
 * it drives. Every setter stores the value and then raises PropertyChanged with the property name,
 * even when the new value equals the old one, so listeners may get repeated notifications.
 * ControlLoopSetting holds one of these, and ProductDetail links on to a ControlLoopTypeProduct.
 */
using System.ComponentModel;

namespace Bratero.EnvisionPlatform.Library.Model.LiteConfigurator
{
    public class ControlLoopType : INotifyPropertyChanged
    {
        private string controlLoopTypeId;
        private string controlLoopTypeName;
        private string controlMethodId;
        private string controlMethodName;
        private string controlLoopStatus;
        private string errorMessage;
        private string trainInfo;
        private ControlLoopTypeProduct productDetail;

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        public ControlLoopType()
        {
        }

        /// <summary>
        /// Sets only the id, product and name; ControlMethodId, ControlMethodName,
        /// ControlLoopStatus, ErrorMessage and TrainInfo stay null until assigned afterwards.
        /// </summary>
        public ControlLoopType(string controlLoopTypeId, ControlLoopTypeProduct productDetail, string controlLoopTypeName, string requestStatusId, string requestStatusName)
        {
            this.ControlLoopTypeId = controlLoopTypeId;
            this.ProductDetail = productDetail;
            this.ControlLoopTypeName = controlLoopTypeName;
        }



        public string ControlLoopTypeId
        {
            get
            {
                return controlLoopTypeId;
            }
            set
            {
                controlLoopTypeId = value;
                // The literal must match the property name exactly, since listeners compare it to
                // the bound path; renaming the property without this string leaves bindings
                // unrefreshed.
                OnPropertyChanged("ControlLoopTypeId");
            }
        }

        public string ControlLoopTypeName
        {
            get
            {
                return controlLoopTypeName;
            }
            set
            {
                controlLoopTypeName = value;
                OnPropertyChanged("ControlLoopTypeName");
            }
        }

        public string ControlMethodId
        {
            get
            {
                return controlMethodId;
            }
            set
            {
                controlMethodId = value;
                OnPropertyChanged("ControlMethodId");
            }
        }

        public string ControlMethodName
        {
            get
            {
                return controlMethodName;
            }
            set
            {
                controlMethodName = value;
                OnPropertyChanged("ControlMethodName");
            }
        }

        public string ControlLoopStatus
        {
            get
            {
                return controlLoopStatus;
            }
            set
            {
                controlLoopStatus = value;
                OnPropertyChanged("ControlLoopStatus");
            }
        }

        public string ErrorMessage
        {
            get
            {
                return errorMessage;
            }
            set
            {
                errorMessage = value;
                OnPropertyChanged("ErrorMessage");
            }
        }

        public string TrainInfo
        {
            get
            {
                return trainInfo;
            }
            set
            {
                trainInfo = value;
                OnPropertyChanged("TrainInfo");
            }
        }

        /// <summary>
        /// ProductDetail is a reference: setting it raises an event here, but changes made inside
        /// the product raise only that product's own PropertyChanged.
        /// </summary>
        public ControlLoopTypeProduct ProductDetail
        {
          get
          {
            return productDetail;
          }
          set
          {
            productDetail = value;
            OnPropertyChanged("ProductDetail");
          }
        }
    }
}
