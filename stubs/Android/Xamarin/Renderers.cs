// Stand-in for the renderer classes of Xamarin.Forms.Platform.Android: a renderer is an Android view
// group bound to its Forms element (OnElementChanged when set, OnElementPropertyChanged on each change);
// the view renderers make their native control (a text view for Entry/Editor/Button that follows the
// element's text) before the subclass's OnElementChanged code runs.
using System;
using System.ComponentModel;
using Android.Content;
using Android.Text;
using Android.Text.Method;
using AView = Android.Views.View;

namespace Xamarin.Forms.Platform.Android
{
    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement NewElement { get; }

        public TElement OldElement { get; }
    }

    public class VisualElementChangedEventArgs : ElementChangedEventArgs<VisualElement>
    {
        public VisualElementChangedEventArgs(VisualElement oldElement, VisualElement newElement) : base(oldElement, newElement)
        {
        }
    }

    public interface IVisualElementRenderer : IRegisterable, IDisposable
    {
        VisualElement Element { get; }

        AView View { get; }

        event EventHandler<VisualElementChangedEventArgs> ElementChanged;

        event EventHandler<PropertyChangedEventArgs> ElementPropertyChanged;

        SizeRequest GetDesiredSize(int widthConstraint, int heightConstraint);

        void SetElement(VisualElement element);

        void SetLabelFor(int? id);

        void UpdateLayout();
    }

    public class FormsViewGroup : global::Android.Views.ViewGroup
    {
        public FormsViewGroup(Context context) : base(context)
        {
        }
    }

    public abstract class VisualElementRenderer<TElement> : FormsViewGroup, IVisualElementRenderer where TElement : VisualElement
    {
        private EventHandler<VisualElementChangedEventArgs> mElementChanged;
        private EventHandler<PropertyChangedEventArgs> mElementPropertyChanged;
        private bool mDisposed;

        protected VisualElementRenderer(Context context) : base(context)
        {
        }

        [Obsolete("This constructor is obsolete as of version 2.5. Please use VisualElementRenderer(Context) instead.")]
        protected VisualElementRenderer() : this(Forms.Context)
        {
        }

        public TElement Element { get; private set; }

        VisualElement IVisualElementRenderer.Element => Element;

        AView IVisualElementRenderer.View => this;

        public event EventHandler<ElementChangedEventArgs<TElement>> ElementChanged;

        event EventHandler<VisualElementChangedEventArgs> IVisualElementRenderer.ElementChanged
        {
            add => mElementChanged += value;
            remove => mElementChanged -= value;
        }

        event EventHandler<PropertyChangedEventArgs> IVisualElementRenderer.ElementPropertyChanged
        {
            add => mElementPropertyChanged += value;
            remove => mElementPropertyChanged -= value;
        }

        /// <summary>
        /// Unlike Xamarin.Forms, which throws ArgumentNullException when the element is null, this
        /// stub accepts null: it unhooks the old element, leaves Element null and still raises both
        /// change notifications.
        /// </summary>
        public void SetElement(TElement element)
        {
            var oldElement = Element;
            if (oldElement != null) oldElement.PropertyChanged -= OnElementPropertyChangedHandler;
            Element = element;
            if (element != null) element.PropertyChanged += OnElementPropertyChangedHandler;
            OnElementChanged(new ElementChangedEventArgs<TElement>(oldElement, element));
            mElementChanged?.Invoke(this, new VisualElementChangedEventArgs(oldElement, element));
        }

        void IVisualElementRenderer.SetElement(VisualElement element)
        {
            if (!(element is TElement typed)) throw new ArgumentException("Element is not of type " + typeof(TElement));
            SetElement(typed);
        }

        private void OnElementPropertyChangedHandler(object sender, PropertyChangedEventArgs e)
        {
            OnElementPropertyChanged(sender, e);
            mElementPropertyChanged?.Invoke(this, e);
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e)
            => ElementChanged?.Invoke(this, e);

        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        public virtual SizeRequest GetDesiredSize(int widthConstraint, int heightConstraint)
        {
            Measure(widthConstraint, heightConstraint);
            return new SizeRequest(new Size(MeasuredWidth, MeasuredHeight));
        }

        /// <summary>
        /// The body is empty here, so the view's LabelFor is never set; Xamarin.Forms' renderer
        /// sets LabelFor to the given id, or back to the view's default when the id is null.
        /// </summary>
        public void SetLabelFor(int? id)
        {
        }

        /// <summary>
        /// This does nothing in the stub, whereas Xamarin.Forms' renderer passes the call on to its
        /// tracker to update the native layout.
        /// </summary>
        public void UpdateLayout()
        {
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            for (int i = 0; i < ChildCount; i++) GetChildAt(i).Layout(0, 0, r - l, b - t);
        }

        protected override void Dispose(bool disposing)
        {
            if (mDisposed) return;
            mDisposed = true;
            if (disposing && Element != null)
            {
                Element.PropertyChanged -= OnElementPropertyChangedHandler;
                if (Platform.GetRenderer(Element) == this) Platform.SetRenderer(Element, null);
            }
            base.Dispose(disposing);
        }
    }

    public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView>
        where TView : View where TNativeView : AView
    {
        protected ViewRenderer(Context context) : base(context)
        {
        }

        [Obsolete("This constructor is obsolete as of version 2.5. Please use ViewRenderer(Context) instead.")]
        protected ViewRenderer() : this(Forms.Context)
        {
        }

        public TNativeView Control { get; private set; }

        protected virtual TNativeView CreateNativeControl() => default;

        protected void SetNativeControl(TNativeView control)
        {
            if (Control != null) RemoveView(Control);
            Control = control;
            if (control != null) AddView(control);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<TView> e)
        {
            // Xamarin.Forms' ViewRenderer never calls CreateNativeControl by itself; subclasses
            // there create the control and call SetNativeControl in their own OnElementChanged.
            // This stub does it for them the first time a non-null element arrives, so Control is
            // already set when a subclass's code runs after base.OnElementChanged.
            if (e.NewElement != null && Control == null) SetNativeControl(CreateNativeControl());
            base.OnElementChanged(e);
        }
    }

    public abstract class ViewRenderer : ViewRenderer<View, AView>
    {
        protected ViewRenderer(Context context) : base(context)
        {
        }
    }

    public class PageRenderer : VisualElementRenderer<Page>
    {
        public PageRenderer(Context context) : base(context)
        {
        }

        [Obsolete("This constructor is obsolete as of version 2.5. Please use PageRenderer(Context) instead.")]
        public PageRenderer() : this(Forms.Context)
        {
        }
    }

    /// <summary>The text box of an Entry or Editor.</summary>
    public class FormsEditText : global::Android.Widget.EditText
    {
        public FormsEditText(Context context) : base(context)
        {
        }
    }

    /// <summary>Entry and Editor renderers: the native text follows the element's text, placeholder and keyboard.</summary>
    public abstract class EntryRendererBase<TControl> : ViewRenderer<Entry, TControl> where TControl : global::Android.Widget.EditText
    {
        protected EntryRendererBase(Context context) : base(context)
        {
        }

        protected virtual NumberKeyListener GetDigitsKeyListener(InputTypes inputTypes)
            => DigitsKeyListener.GetInstance(inputTypes.HasFlag(InputTypes.NumberFlagSigned), inputTypes.HasFlag(InputTypes.NumberFlagDecimal));

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null) Update();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            Update();
        }

        private void Update()
        {
            if (Control == null || Element == null) return;
            Control.Text = Element.Text ?? string.Empty;
            Control.Hint = Element.Placeholder;
            if (Element.Keyboard == Keyboard.Numeric)
            {
                var inputTypes = InputTypes.ClassNumber | InputTypes.NumberFlagDecimal | InputTypes.NumberFlagSigned;
                Control.InputType = inputTypes;
                Control.KeyListener = GetDigitsKeyListener(inputTypes);
            }
            else
            {
                Control.InputType = InputTypes.ClassText;
            }
        }
    }

    public class EntryRenderer : EntryRendererBase<FormsEditText>
    {
        public EntryRenderer(Context context) : base(context)
        {
        }

        [Obsolete("This constructor is obsolete as of version 2.5. Please use EntryRenderer(Context) instead.")]
        public EntryRenderer() : this(Forms.Context)
        {
        }

        protected override FormsEditText CreateNativeControl() => new FormsEditText(Context);
    }

    public class EditorRenderer : ViewRenderer<Editor, FormsEditText>
    {
        public EditorRenderer(Context context) : base(context)
        {
        }

        [Obsolete("This constructor is obsolete as of version 2.5. Please use EditorRenderer(Context) instead.")]
        public EditorRenderer() : this(Forms.Context)
        {
        }

        protected override FormsEditText CreateNativeControl() => new FormsEditText(Context);

        protected override void OnElementChanged(ElementChangedEventArgs<Editor> e)
        {
            base.OnElementChanged(e);
            if (Control != null && e.NewElement != null) Control.Text = e.NewElement.Text ?? string.Empty;
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (Control != null && Element != null && e.PropertyName == Editor.TextProperty.PropertyName) Control.Text = Element.Text ?? string.Empty;
        }
    }

    public class ButtonRenderer : ViewRenderer<Button, global::Android.Widget.Button>
    {
        public ButtonRenderer(Context context) : base(context)
        {
        }

        [Obsolete("This constructor is obsolete as of version 2.5. Please use ButtonRenderer(Context) instead.")]
        public ButtonRenderer() : this(Forms.Context)
        {
        }

        /// <summary>
        /// Xamarin.Forms' button renderer gives the native button a click listener that sends the
        /// Forms button's Clicked; this stub attaches no listener, so clicking the native view
        /// alone does not click the element.
        /// </summary>
        protected override global::Android.Widget.Button CreateNativeControl() => new global::Android.Widget.Button(Context);

        protected override void OnElementChanged(ElementChangedEventArgs<Button> e)
        {
            base.OnElementChanged(e);
            Update();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            Update();
        }

        private void Update()
        {
            if (Control == null || Element == null) return;
            Control.Text = Element.Text ?? string.Empty;
            Control.Enabled = Element.IsEnabled;
        }
    }
}
