/*
 * Replaces the Android renderer for every Xamarin.Forms Entry, swapping the native background for
 * a gray rectangle outline.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using EditText = Android.Widget.EditText;

[assembly: ExportRenderer(typeof(Xamarin.Forms.Entry), typeof(Bratero.IndustrialApps.Edata.Droid.CustomRenderers.CustomEntryBorder))]

namespace Bratero.IndustrialApps.Edata.Droid.CustomRenderers
{
    public class CustomEntryBorder : EntryRenderer
    {
        /// <summary>
        /// Runs on every element change, not only on first attach, so the border is built again
        /// each time.
        /// </summary>
        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);

            var nativeEditText = Control;
            // Returns early when there is no native control, so no background is set.
            if (nativeEditText == null)
                return;

            ShapeDrawable shape = new ShapeDrawable(new Android.Graphics.Drawables.Shapes.RectShape());
            // The stroke width is left at the paint default, unlike the editor's width of 3.
            shape.Paint.Color = new Android.Graphics.Color(152, 152, 152);
            shape.Paint.SetStyle(Paint.Style.Stroke);
            nativeEditText.Background = shape;
        }
    }
}
