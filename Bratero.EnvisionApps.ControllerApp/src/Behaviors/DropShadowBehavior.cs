/*
 * Adds attached properties that give a ContentView an optional drop shadow and a border color. On
 * Android only, the setters store the values. When HasShadow turns true, the handler takes the
 * Frame that is already stored in the Frame attached property, switches on its shadow and binds
 * its border color. It then wraps that frame in a transparent clipping Frame and makes the wrapper
 * the view's content. The Frame property must therefore be set before HasShadow becomes true.
 */
using Xamarin.Forms;
namespace Bratero.EnvisionApps.ControllerApp.Behaviors
{
    public class DropShadowBehavior
	{		
        public static readonly BindableProperty HasShadowProperty =
              BindableProperty.CreateAttached("HasShadow", typeof(bool), typeof(DropShadowBehavior), false, propertyChanged: HasShadowChanged);        
        public static readonly BindableProperty FrameColorProperty =
            BindableProperty.CreateAttached("FrameColor", typeof(Color), typeof(DropShadowBehavior), Color.Transparent, propertyChanged: FrameColorChanged);
        public static readonly BindableProperty FrameProperty =
          BindableProperty.CreateAttached("Frame", typeof(Frame), typeof(DropShadowBehavior), null, propertyChanged:OnFramePropertyChanged);

        /// <summary>
        /// The value is stored only on Android, so on other platforms HasShadow keeps its default
        /// of false and HasShadowChanged never runs.
        /// </summary>
        public static void SetHasShadow(BindableObject bindable, bool value)
        {
            if (Device.RuntimePlatform == Device.Android)
            {
                bindable.SetValue(HasShadowProperty, value);
            }
        }

        /// <summary>
        /// Does nothing if the target is not a ContentView or the new value is false. Turning the
        /// shadow off later does not undo the wrapping.
        /// </summary>
        private static void HasShadowChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is ContentView view))
            {
                return;
            }

            var frame = bindable.GetValue(FrameProperty) as Frame;
            if ((bool)newValue)
            {
                // If no frame was attached beforehand, setting true changes nothing, and the
                // property stays true, so setting true again raises no further change.
                if (frame == null)
                {
                    return;
                }

                frame.HasShadow = true;

                // The path is resolved on the view itself, so BorderColor follows whatever a
                // member named FrameColor on the view yields.
                Binding frameColor = new Binding()
                {
                    Path = "FrameColor",
                    Source = view
                };
                frame.SetBinding(Frame.BorderColorProperty, frameColor);

                // This outer frame has no shadow, no padding and a transparent outline, and it
                // clips to its bounds.
                Frame wrapFrame = new Frame
                {
                    HasShadow = false,
                    BackgroundColor = Color.Transparent,
                    IsClippedToBounds = true,
                    Content = frame,
                    OutlineColor = Color.Transparent,
                    Padding = new Thickness(0)
                };

                // The wrapper replaces the view's content, and it is then stored as Frame. A later
                // false-then-true cycle would therefore act on the wrapper, not the inner frame.
                view.Content = wrapFrame;
                // set the reference to new frame
                bindable.SetValue(FrameProperty, wrapFrame);
            }
        }      

        /// <summary>
        /// Like SetHasShadow, this stores the value only on Android.
        /// </summary>
        public static void SetFrameColor(BindableObject bindable, Color value)
        {
            if (Device.RuntimePlatform == Device.Android)
            {
                bindable.SetValue(FrameColorProperty, value);
            }
        }

        private static void FrameColorChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is ContentView view))
            {
                return;
            }
        }
        private static void OnFramePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
           
        }
    }
}
