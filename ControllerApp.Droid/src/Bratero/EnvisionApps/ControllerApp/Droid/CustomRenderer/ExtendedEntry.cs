/*
 * Android renderer for Xamarin.Forms Entry controls. Once the native control exists, it clears the
 * background and scroll bars. It also supplies a digits key listener whose sign and decimal
 * acceptance follow the requested input type.
 */
using Android.Graphics;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AView = Android.Views.View;

namespace Bratero.EnvisionApps.ControllerApp.Droid.CustomRenderer
{
    public class ExtendedEntry : EntryRenderer
    {
        public ExtendedEntry(global::Android.Content.Context context) : base(context) 
        { 
        }

        protected override NumberKeyListener GetDigitsKeyListener(InputTypes inputTypes)
        {
            // For example, an input type with NumberFlagDecimal set but not NumberFlagSigned
            // yields a listener that accepts digits and a decimal point but no minus sign.
            return DigitsKeyListener.GetInstance(isSigned: inputTypes.HasFlag(InputTypes.NumberFlagSigned), isDecimal: inputTypes.HasFlag(InputTypes.NumberFlagDecimal));
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);

            // Control is null until the renderer has created the native view, so styling is
            // skipped then.
            if (Control != null)
            {
                Control?.SetBackgroundColor(global::Android.Graphics.Color.Transparent);
                Control.HorizontalScrollBarEnabled = false;
                Control.VerticalScrollBarEnabled = false;
            }
        }
    }
}
