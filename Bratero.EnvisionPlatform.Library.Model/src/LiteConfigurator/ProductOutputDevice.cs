/*
 * Links a product id to an output device id as a bindable object, with an optional name and a
 * nullable ratio. Each setter stores its value and raises PropertyChanged with the property name,
 * even when the new value equals the old one. The constructors assign through the properties, so
 * they use the same path.
 */
using System.ComponentModel;

namespace Bratero.EnvisionPlatform.Library.Model.LiteConfigurator
{
    public class ProductOutputDevice : INotifyPropertyChanged
    {
        private int productId;
        private int outputDeviceId;
        private string productOutputDeviceName;
        private double? ratio;

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        public ProductOutputDevice()
        {

        }

        public ProductOutputDevice(int productId, int outputDeviceId, string productOutputDeviceName, double? ratio)
        {
            ProductId = productId;
            OutputDeviceId = outputDeviceId;
            ProductOutputDeviceName = productOutputDeviceName;
            Ratio = ratio;
        }

        /// <summary>
        /// Leaves ProductOutputDeviceName and Ratio null, so callers must check both before using
        /// them.
        /// </summary>
        public ProductOutputDevice(int productId, int outputDeviceId)
        {
            ProductId = productId;
            OutputDeviceId = outputDeviceId;
        }

        public int ProductId
        {
            get
            {
                return productId;
            }
            set
            {
                productId = value;
                // The string must match the property name exactly, or bound listeners will not
                // refresh. Renaming the property requires changing this string too.
                OnPropertyChanged("ProductId");
            }
        }
        public int OutputDeviceId
        {
            get
            {
                return outputDeviceId;
            }
            set
            {
                outputDeviceId = value;
                OnPropertyChanged("OutputDeviceId");
            }
        }
        public string ProductOutputDeviceName
        {
            get
            {
                return productOutputDeviceName;
            }
            set
            {
                productOutputDeviceName = value;
                OnPropertyChanged("ProductOutputDeviceName");
            }
        }
        /// <summary>
        /// Null means no ratio was given, while a value of 0 is a real ratio distinct from null.
        /// </summary>
        public double? Ratio
        {
            get
            {
                return ratio;
            }
            set
            {
                ratio = value;
                OnPropertyChanged("Ratio");
            }
        }
    }
}
