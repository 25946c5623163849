// Stand-in for Android.Views, Android.Views.InputMethods, Android.Widget, Android.Text and
// Android.Text.Method of Mono.Android: a view tree without drawing (sizes, layout, focus, listeners),
// the window and display of the one screen, text views that hold their text, and toasts that print
// through Plugins.DialogConsole.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;

namespace Android.Views
{
    public interface IViewParent : Android.Runtime.IJavaObject
    {
        void RequestDisallowInterceptTouchEvent(bool disallowIntercept);
    }

    public enum MeasureSpecMode
    {
        Unspecified = 0,
        Exactly = 1073741824,
        AtMost = -2147483648,
    }

    public static class MeasureSpec
    {
        public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => (size & 0x3fffffff) | (int)mode;
        public static int GetSize(int measureSpec) => measureSpec & 0x3fffffff;
        public static MeasureSpecMode GetMode(int measureSpec) => (MeasureSpecMode)(measureSpec & unchecked((int)0xc0000000));
    }

    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    public enum OverScrollMode
    {
        Always = 0,
        IfContentScrolls = 1,
        Never = 2,
    }

    public enum ScrollbarStyles
    {
        InsideOverlay = 0,
        InsideInset = 16777216,
        OutsideOverlay = 33554432,
        OutsideInset = 50331648,
    }

    [Flags]
    public enum SoftInput
    {
        AdjustUnspecified = 0,
        AdjustResize = 16,
        AdjustPan = 32,
        StateHidden = 2,
    }

    [Flags]
    public enum GravityFlags
    {
        NoGravity = 0,
        Top = 48,
        Bottom = 80,
        Left = 3,
        Right = 5,
        CenterVertical = 16,
        CenterHorizontal = 1,
        Center = 17,
        FillHorizontal = 7,
    }

    public enum SurfaceOrientation
    {
        Rotation0 = 0,
        Rotation90 = 1,
        Rotation180 = 2,
        Rotation270 = 3,
    }

    [Flags]
    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3,
        Outside = 4,
        Mask = 255,
    }

    /// <summary>A touch event; its position is in the coordinates of the view it is given to.</summary>
    public sealed class MotionEvent : Java.Lang.Object
    {
        public MotionEvent(MotionEventActions action, float x, float y)
        {
            Action = action;
            mX = x;
            mY = y;
        }

        private float mX;
        private float mY;

        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState)
            => new MotionEvent(action, x, y);

        /// <summary>Moves the event's position (a parent hands its child the event in the child's coordinates).</summary>
        public void OffsetLocation(float deltaX, float deltaY)
        {
            mX += deltaX;
            mY += deltaY;
        }

        public MotionEventActions Action { get; }
        public MotionEventActions ActionMasked => Action & MotionEventActions.Mask;
        public float GetX() => mX;
        public float GetY() => mY;
        /// <summary>
        /// Raw coordinates follow OffsetLocation here, so they are view-relative. Android's raw
        /// coordinates stay in screen terms whatever offset is applied.
        /// </summary>
        public float RawX => mX;
        public float RawY => mY;
    }

    public class GestureDetector : Java.Lang.Object
    {
        public class SimpleOnGestureListener : Java.Lang.Object
        {
            public virtual bool OnSingleTapUp(MotionEvent e) => false;
            public virtual bool OnDown(MotionEvent e) => false;
        }
    }

    /// <summary>A view: bounds, layout parameters, focus and listeners; nothing is drawn.</summary>
    public class View : Java.Lang.Object
    {
        private IOnTouchListener mTouchListener;

        public View(Context context) => Context = context;

        public Context Context { get; }

        public IViewParent Parent { get; internal set; }

        public Android.Content.Res.Resources Resources => Context?.Resources ?? Android.Content.Res.Resources.System;

        public int Left { get; private set; }
        public int Top { get; private set; }
        public int Right { get; private set; }
        public int Bottom { get; private set; }
        public int Width => Right - Left;
        public int Height => Bottom - Top;
        public int MeasuredWidth { get; private set; }
        public int MeasuredHeight { get; private set; }

        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        public ViewStates Visibility { get; set; }

        public Drawable Background { get; set; }

        public bool Enabled { get; set; } = true;

        public bool Focusable { get; set; } = true;

        public bool IsFocused { get; private set; }

        public bool VerticalScrollBarEnabled { get; set; }

        public bool HorizontalScrollBarEnabled { get; set; }

        public OverScrollMode OverScrollMode { get; set; }

        public ScrollbarStyles ScrollBarStyle { get; set; }

        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }

        public virtual View RootView
        {
            get
            {
                View view = this;
                while (view.Parent is View parent) view = parent;
                return view;
            }
        }

        /// <summary>The window's token while the view is attached (the token is the window's root).</summary>
        public IBinder WindowToken => IsAttachedToWindow ? new Binder(RootView) : null;

        public bool IsAttachedToWindow { get; private set; }

        public void SetBackgroundColor(Color color) => Background = new ColorDrawable(color);

        public void SetPadding(int left, int top, int right, int bottom)
        {
            PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom;
        }

        public void SetOnTouchListener(IOnTouchListener listener) => mTouchListener = listener;

        /// <summary>Gives a touch to the view: its touch listener first, then the view itself.</summary>
        public virtual bool DispatchTouchEvent(MotionEvent e)
        {
            if (mTouchListener != null && mTouchListener.OnTouch(this, e)) return true;
            return OnTouchEvent(e);
        }

        public virtual bool OnTouchEvent(MotionEvent e) => false;

        public void Measure(int widthMeasureSpec, int heightMeasureSpec)
        {
            OnMeasure(widthMeasureSpec, heightMeasureSpec);
        }

        /// <summary>
        /// Takes the spec size in every mode, so Unspecified usually gives 0. Android's default
        /// uses the suggested minimum size for Unspecified.
        /// </summary>
        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
            => SetMeasuredDimension(MeasureSpec.GetSize(widthMeasureSpec), MeasureSpec.GetSize(heightMeasureSpec));

        protected void SetMeasuredDimension(int width, int height)
        {
            MeasuredWidth = width;
            MeasuredHeight = height;
        }

        public void Layout(int l, int t, int r, int b)
        {
            bool changed = l != Left || t != Top || r != Right || b != Bottom;
            int oldWidth = Width, oldHeight = Height;
            Left = l; Top = t; Right = r; Bottom = b;
            if (changed && (oldWidth != Width || oldHeight != Height)) OnSizeChanged(Width, Height, oldWidth, oldHeight);
            OnLayout(changed, l, t, r, b);
        }

        protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
        }

        protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
        }

        /// <summary>
        /// Only clears the canvas to white, and Background is not used. Android's draw paints the
        /// background and the view's content.
        /// </summary>
        public virtual void Draw(Canvas canvas)
        {
            using var skia = canvas.Open();
            skia.Clear(SkiaSharp.SKColors.White);
        }

        /// <summary>
        /// Does nothing here, and neither does RequestLayout, so nothing is redrawn or laid out
        /// again until Layout is called directly. On Android both schedule a pass.
        /// </summary>
        public virtual void Invalidate()
        {
        }

        public virtual void RequestLayout()
        {
        }

        /// <summary>
        /// Views are focusable by default here and only Focusable is checked. Android also needs
        /// the view to be visible and enabled.
        /// </summary>
        public bool RequestFocus()
        {
            if (!Focusable) return false;
            RootView.ClearFocusTree();
            IsFocused = true;
            return true;
        }

        public virtual void ClearFocus() => IsFocused = false;

        private void ClearFocusTree()
        {
            IsFocused = false;
            if (this is ViewGroup group) foreach (var child in group.Children) child.ClearFocusTree();
        }

        public View FindFocus()
        {
            if (IsFocused) return this;
            if (this is ViewGroup group)
                foreach (var child in group.Children)
                {
                    var found = child.FindFocus();
                    if (found != null) return found;
                }
            return null;
        }

        protected virtual void OnAttachedToWindow()
        {
        }

        protected virtual void OnDetachedFromWindow()
        {
        }

        protected virtual void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
        }

        protected void InitializeScrollbars(Android.Content.Res.TypedArray a)
        {
        }

        internal void DispatchAttached()
        {
            if (IsAttachedToWindow) return;
            IsAttachedToWindow = true;
            OnAttachedToWindow();
            if (this is ViewGroup group) foreach (var child in group.Children) child.DispatchAttached();
        }

        internal void DispatchDetached()
        {
            if (!IsAttachedToWindow) return;
            if (this is ViewGroup group) foreach (var child in group.Children) child.DispatchDetached();
            IsAttachedToWindow = false;
            OnDetachedFromWindow();
        }

        internal void DispatchConfigurationChanged(Android.Content.Res.Configuration configuration)
        {
            OnConfigurationChanged(configuration);
            if (this is ViewGroup group) foreach (var child in group.Children) child.DispatchConfigurationChanged(configuration);
        }

        public interface IOnTouchListener : Android.Runtime.IJavaObject
        {
            bool OnTouch(View v, MotionEvent e);
        }

        public interface IOnClickListener : Android.Runtime.IJavaObject
        {
            void OnClick(View v);
        }
    }

    public class ViewGroup : View, IViewParent
    {
        private readonly List<View> mChildren = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        internal IReadOnlyList<View> Children => mChildren;

        public int ChildCount => mChildren.Count;

        public View GetChildAt(int index) => mChildren[index];

        public bool DisallowIntercept { get; private set; }

        public void AddView(View child)
        {
            if (child.Parent != null) throw new Java.Lang.IllegalStateException("The specified child already has a parent.");
            mChildren.Add(child);
            child.Parent = this;
            if (IsAttachedToWindow) child.DispatchAttached();
        }

        public void AddView(View child, LayoutParams parameters)
        {
            child.LayoutParameters = parameters;
            AddView(child);
        }

        public void RemoveView(View child)
        {
            if (!mChildren.Remove(child)) return;
            child.DispatchDetached();
            child.Parent = null;
        }

        public void RemoveAllViews()
        {
            foreach (var child in mChildren.ToArray()) RemoveView(child);
        }

        public void RequestDisallowInterceptTouchEvent(bool disallowIntercept)
        {
            DisallowIntercept = disallowIntercept;
            Parent?.RequestDisallowInterceptTouchEvent(disallowIntercept);
        }

        /// <summary>
        /// A touch goes to the child under it (the last drawn first), in the child's coordinates; when no
        /// child takes it, the group handles it as a view.
        /// </summary>
        public override bool DispatchTouchEvent(MotionEvent e)
        {
            // Each event is hit-tested on its own: no touch target is kept from Down, there is no
            // OnInterceptTouchEvent step, and DisallowIntercept is only recorded. Android sends
            // the rest of a gesture to the child that took its Down.
            float x = e.GetX(), y = e.GetY();
            for (int i = mChildren.Count - 1; i >= 0; i--)
            {
                var child = mChildren[i];
                if (child.Visibility != ViewStates.Visible || x < child.Left || x >= child.Right || y < child.Top || y >= child.Bottom) continue;
                e.OffsetLocation(-child.Left, -child.Top);
                bool handled = child.DispatchTouchEvent(e);
                e.OffsetLocation(child.Left, child.Top);
                if (handled) return true;
            }
            return base.DispatchTouchEvent(e);
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }
            public int Height { get; set; }
        }
    }

    /// <summary>The window of an activity: its decor view is the root of what the activity shows.</summary>
    public class Window : Java.Lang.Object
    {
        internal Window(Context context)
        {
            DecorView = new Android.Widget.FrameLayout(context);
        }

        public View DecorView { get; }

        public void SetSoftInputMode(SoftInput mode)
        {
        }
    }

    public interface IWindowManager : Android.Runtime.IJavaObject
    {
        Display DefaultDisplay { get; }
    }

    public class Display : Java.Lang.Object
    {
        /// <summary>Portrait is rotation 0, landscape rotation 90.</summary>
        public SurfaceOrientation Rotation
            => Android.Content.Res.Resources.System.Configuration.Orientation == Android.Content.Res.Orientation.Landscape
                ? SurfaceOrientation.Rotation90 : SurfaceOrientation.Rotation0;
    }

    internal sealed class WindowManager : Java.Lang.Object, IWindowManager
    {
        public Display DefaultDisplay { get; } = new Display();
    }

    /// <summary>A surface to draw into, made from a surface texture or handed out by an image reader.</summary>
    public class Surface : Java.Lang.Object
    {
        public Surface(SurfaceTexture texture) => Texture = texture;

        internal Surface(Android.Media.ImageReader reader) => Reader = reader;

        internal SurfaceTexture Texture { get; }

        internal Android.Media.ImageReader Reader { get; }

        public bool IsValid => Texture == null || !Texture.IsReleased;

        /// <summary>
        /// Does nothing here, whereas Android's Release frees the surface, after which IsValid is
        /// false.
        /// </summary>
        public void Release()
        {
        }
    }

    /// <summary>A view that shows a surface texture; the texture is there once the view is attached and laid out.</summary>
    public class TextureView : View
    {
        public TextureView(Context context) : base(context)
        {
        }

        public SurfaceTexture SurfaceTexture { get; private set; }

        public ISurfaceTextureListener SurfaceTextureListener { get; set; }

        public bool IsAvailable => SurfaceTexture != null;

        public Matrix Transform { get; private set; } = new Matrix();

        public void SetTransform(Matrix transform) => Transform = transform ?? new Matrix();

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);
            if (w <= 0 || h <= 0) return;
            // The texture appears at the first nonzero size, attached or not, and
            // OnSurfaceTextureUpdated is never called. Android creates it when the view is first
            // drawn in a hardware-accelerated window.
            if (SurfaceTexture == null)
            {
                SurfaceTexture = new SurfaceTexture(0);
                SurfaceTextureListener?.OnSurfaceTextureAvailable(SurfaceTexture, w, h);
            }
            else
            {
                SurfaceTextureListener?.OnSurfaceTextureSizeChanged(SurfaceTexture, w, h);
            }
        }

        protected override void OnDetachedFromWindow()
        {
            base.OnDetachedFromWindow();
            if (SurfaceTexture == null) return;
            var texture = SurfaceTexture;
            SurfaceTexture = null;
            if (SurfaceTextureListener?.OnSurfaceTextureDestroyed(texture) ?? true) texture.Release();
        }

        public interface ISurfaceTextureListener : Android.Runtime.IJavaObject
        {
            void OnSurfaceTextureAvailable(SurfaceTexture surface, int width, int height);
            bool OnSurfaceTextureDestroyed(SurfaceTexture surface);
            void OnSurfaceTextureSizeChanged(SurfaceTexture surface, int width, int height);
            void OnSurfaceTextureUpdated(SurfaceTexture surface);
        }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        private readonly Context mContext;

        private LayoutInflater(Context context) => mContext = context;

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        /// <summary>Layouts are not compiled on this host: every layout is an empty frame.</summary>
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = new Android.Widget.FrameLayout(mContext);
            if (attachToRoot && root != null) root.AddView(view);
            return view;
        }
    }
}

namespace Android.Views.InputMethods
{
    public enum HideSoftInputFlags
    {
        None = 0,
        ImplicitOnly = 1,
        NotAlways = 2,
    }

    /// <summary>The soft keyboard: shown or hidden.</summary>
    public class InputMethodManager : Java.Lang.Object
    {
        public bool IsActive { get; private set; }

        /// <summary>
        /// The view and flags are ignored and the call always returns true. Android returns false
        /// when the view is not the one taking input.
        /// </summary>
        public bool ShowSoftInput(View view, int flags)
        {
            IsActive = true;
            return true;
        }

        /// <summary>
        /// The window token is not compared with anything here. Android returns false and leaves
        /// the keyboard alone when the token is not the focused window's.
        /// </summary>
        public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags)
        {
            bool wasShown = IsActive;
            IsActive = false;
            return wasShown;
        }
    }
}

namespace Android.Widget
{
    public class FrameLayout : Android.Views.ViewGroup
    {
        public FrameLayout(Context context) : base(context)
        {
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            // Every child fills the frame without being measured, ignoring its layout parameters,
            // padding and gravity. Android's FrameLayout measures children and places them by
            // these.
            foreach (var child in Children) child.Layout(0, 0, r - l, b - t);
        }

        public new class LayoutParams : Android.Views.ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }
        }
    }

    public class TextView : Android.Views.View
    {
        public TextView(Context context) : base(context)
        {
        }

        public string Text { get; set; } = string.Empty;

        public string Hint { get; set; }

        public Color CurrentTextColor { get; private set; } = Color.Black;

        public Android.Text.InputTypes InputType { get; set; }

        public Android.Text.Method.IKeyListener KeyListener { get; set; }

        public void SetText(string text, BufferType type) => Text = text ?? string.Empty;

        public void SetTextColor(Color color) => CurrentTextColor = color;

        public enum BufferType
        {
            Normal = 0,
            Spannable = 1,
            Editable = 2,
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }

        public int SelectionStart { get; private set; }

        public int SelectionEnd { get; private set; }

        public void SetSelection(int index)
        {
            // Throws the .NET IndexOutOfRangeException here, where Android throws Java's
            // IndexOutOfBoundsException.
            if (index < 0 || index > Text.Length) throw new IndexOutOfRangeException("setSelection(" + index + ") out of bounds.");
            SelectionStart = SelectionEnd = index;
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }

    /// <summary>A short message on screen: printed.</summary>
    public class Toast : Java.Lang.Object
    {
        private readonly string mText;

        private Toast(string text) => mText = text;

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);

        public void Show() => Plugins.DialogConsole.Print("toast", mText);
    }
}

namespace Android.Text
{
    [Flags]
    public enum InputTypes
    {
        Null = 0,
        ClassText = 1,
        ClassNumber = 2,
        ClassPhone = 3,
        NumberFlagSigned = 4096,
        NumberFlagDecimal = 8192,
        TextFlagNoSuggestions = 524288,
    }
}

namespace Android.Text.Method
{
    public interface IKeyListener : Android.Runtime.IJavaObject
    {
        bool Accepts(char c);
    }

    public abstract class NumberKeyListener : Java.Lang.Object, IKeyListener
    {
        protected abstract char[] GetAcceptedChars();

        public bool Accepts(char c) => Array.IndexOf(GetAcceptedChars(), c) >= 0;
    }

    /// <summary>Accepts digits, and a minus sign and a decimal point where asked for.</summary>
    public class DigitsKeyListener : NumberKeyListener
    {
        private readonly char[] mAccepted;

        private DigitsKeyListener(bool signed, bool @decimal)
        {
            var chars = new List<char>("0123456789");
            if (signed) chars.Add('-');
            if (@decimal) chars.Add('.');
            mAccepted = chars.ToArray();
        }

        public static DigitsKeyListener GetInstance(bool isSigned, bool isDecimal) => new DigitsKeyListener(isSigned, isDecimal);

        protected override char[] GetAcceptedChars() => mAccepted;
    }
}

namespace Android.Content.Res
{
    public class TypedArray : Java.Lang.Object
    {
        public void Recycle()
        {
        }
    }
}
