/*
 * Keeps a thread-safe store of navigation values alongside the Prism NavigationParameters it
 * inherits, creating it on first access. Callers add or overwrite, test, read and clear entries by
 * string key. Replacing the whole dictionary raises PropertyChanged, while changes to individual
 * entries raise nothing.
 */
using System.Runtime.CompilerServices;
using System.ComponentModel; //PropertyChanged
using System.Collections.Concurrent;
using Prism.Navigation; //NavigationParameters

namespace Bratero.EnvisionApps.ControllerApp
{
    public class CustomNavigationHelper : NavigationParameters, ICustomNavigationHelper
    {
        private ConcurrentDictionary<string, object> mCustomNavigationParameters;
        private ConcurrentDictionary<string, object> CustomNavigationParameters
        {
            get
            {
                // Created on first use, so the members below never see a null dictionary.
                if (mCustomNavigationParameters == null)
                {
                    mCustomNavigationParameters = new ConcurrentDictionary<string, object>();
                }

                return mCustomNavigationParameters;
            }
            set
            {
                mCustomNavigationParameters = value;
                OnPropertyChanged();
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        public bool HasNavigationParameter(string navigationParameterConstant)
        {
            return CustomNavigationParameters.ContainsKey(navigationParameterConstant);
        }
        public void SetNavigationParameter(string navigationParameterConstant, object value)
        {
            // The update delegate ignores the old value, so an existing key is simply overwritten
            // with the new one.
            CustomNavigationParameters.AddOrUpdate(navigationParameterConstant, value, (key, v) => value);
        }
        public object GetNavigationParameter(string navigationParameterConstant)
        {
            // A missing key yields null instead of an exception, so a stored null looks the same
            // as an absent key.
            if (CustomNavigationParameters.ContainsKey(navigationParameterConstant))
            {
                return CustomNavigationParameters[navigationParameterConstant];
            }
            return null;
        }
        public void ClearNavigationParameters()
        {
            CustomNavigationParameters.Clear();
        }
        /// <summary>
        /// When called from the setter, CallerMemberName supplies "CustomNavigationParameters" as
        /// the property name.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
