/*
 * Groups lists of control loop type products, output devices and selected product output devices,
 * plus a change flag. Each setter replaces the whole list reference and raises PropertyChanged.
 * Adding or removing items in a held List raises nothing, so a caller that edits a list in place
 * must reassign it for listeners to see the change.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Bratero.EnvisionPlatform.Library.Model.LiteConfigurator
{
    public class Slave : INotifyPropertyChanged
    {
        private List<ControlLoopTypeProduct> controlLoopTypeProductList;
        private List<OutputDevice> outputDevicesList;
        private List<ProductOutputDevice> selectedProductOutputDevices;
        private bool isChanged;
        /// <summary>
        /// Leaves all three lists null and IsChanged false.
        /// </summary>
        public Slave()
        {

        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// Sets the two source lists and leaves SelectedProductOutputDevices null. The lists are
        /// held by reference, so later edits through the caller's reference show here.
        /// </summary>
        public Slave(List<ControlLoopTypeProduct> controlLoopTypeProducts, List<OutputDevice> outputDevices)
        {
            ControlLoopTypeProductList = controlLoopTypeProducts;
            OutputDeviceList = outputDevices;
        }

        /// <summary>
        /// Sets only the selected pairings and leaves both other lists null.
        /// </summary>
        public Slave(List<ProductOutputDevice> selectedProductOutputDevices)
        {
            SelectedProductOutputDevices = selectedProductOutputDevices;
        }

        public List<ControlLoopTypeProduct> ControlLoopTypeProductList
        {
            get
            {
                return controlLoopTypeProductList;
            }

            set
            {
                controlLoopTypeProductList = value;
                OnPropertyChanged("ControlLoopTypeProductList");
            }
        }

        public List<OutputDevice> OutputDeviceList
        {
            get
            {
                return outputDevicesList;
            }

            set
            {
                outputDevicesList = value;
                OnPropertyChanged("OutputDeviceList");
            }
        }

        public List<ProductOutputDevice> SelectedProductOutputDevices
        {
            get
            {
                return selectedProductOutputDevices;
            }

            set
            {
                selectedProductOutputDevices = value;
                OnPropertyChanged("SelectedProductOutputDevices");
            }
        }

        public bool IsChanged
        {
            get
            {
                return isChanged;
            }

            set
            {
                isChanged = value;
                OnPropertyChanged("IsChanged");
            }
        }
    }
}
