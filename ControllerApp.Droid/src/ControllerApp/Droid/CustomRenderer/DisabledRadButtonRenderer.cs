/*
 * Android button renderer that keeps the button text white. It reapplies the color when the
 * renderer gets its element and each time IsEnabled changes, so enabling or disabling the button
 * does not leave another text color in place.
 */
using Android.Content;
using System.ComponentModel;
using Android.Graphics;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Button = Xamarin.Forms.Button;

namespace ControllerApp.Droid.CustomRenderer
{
    public class DisabledRadButtonRenderer : ButtonRenderer
    {
        public DisabledRadButtonRenderer(Context context) : base(context)
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<Button> e)
        {
            base.OnElementChanged(e);
            ModifyTextColor();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The base handler runs first, so the white set afterwards is the last color applied.
            base.OnElementPropertyChanged(sender, e);
            if (e != null && e.PropertyName == VisualElement.IsEnabledProperty.PropertyName)
            {
                ModifyTextColor();
            }
        }

        private void ModifyTextColor()
        {
            Control.SetTextColor(global::Android.Graphics.Color.White);
        }
    }
}
