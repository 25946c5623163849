/*
 * Replaces the Android renderer for every Xamarin.Forms Editor, giving the native text box a gray
 * outline, no padding and an inset vertical scrollbar. Styling runs once, on first attach. A touch
 * listener lets the text scroll inside a scrolling parent, and later property changes may move the
 * cursor back to the start.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AView = Android.Views.View;
using EditText = Android.Widget.EditText;

[assembly: ExportRenderer(typeof(Xamarin.Forms.Editor), typeof(Bratero.IndustrialApps.Edata.Droid.CustomRenderers.CustomEditorRenderer))]

namespace Bratero.IndustrialApps.Edata.Droid.CustomRenderers
{
    public class CustomEditorRenderer : EditorRenderer
    {
        public CustomEditorRenderer(Context context)
               : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Editor> e)
        {
            base.OnElementChanged(e);
            // OldElement is null only on first attach, so the styling is not applied again when
            // the renderer is reused.
            if (e.OldElement == null)
            {
                var nativeEditText = Control;
                ShapeDrawable shape = new ShapeDrawable(new Android.Graphics.Drawables.Shapes.RectShape());
                shape.Paint.Color = new Android.Graphics.Color(151, 151, 151);
                shape.Paint.StrokeWidth = 3;
                shape.Paint.SetStyle(Paint.Style.Stroke);
                nativeEditText.Background = shape;
                nativeEditText.SetPadding(0,0,0,0);
                nativeEditText.OverScrollMode = OverScrollMode.Always;
                nativeEditText.ScrollBarStyle = ScrollbarStyles.InsideInset;
                // DroidTouchListener asks the parent to stop intercepting touches until the finger
                // lifts, so drags scroll the editor rather than the page.
                nativeEditText.SetOnTouchListener(new DroidTouchListener());

                Control.VerticalScrollBarEnabled = true;
                Control.ScrollBarStyle = ScrollbarStyles.InsideInset;

                TypedArray array = Control.Context.Theme.ObtainStyledAttributes(new int[] {});
                // The TypedArray from the theme is passed to InitializeScrollbars and then
                // recycled, and must not be used after Recycle.
                this.InitializeScrollbars(array);
                array.Recycle();
            }
        }


        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            var myCustomEdit = (Editor)sender;

            if (myCustomEdit != null)
            {
                // An editor with ClassId "2" has its cursor moved to position 0 after each
                // property change, such as new text.
                if (myCustomEdit.ClassId == "2")
                {
                    Control.SetSelection(0);
                }
            }
        }
    }
}
