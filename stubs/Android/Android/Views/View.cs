// Stand-in for Android.Views.View and ViewGroup: a view tree with ids, state and click events; nothing is drawn.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views.Animations;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    public interface IViewParent
    {
        IViewParent Parent { get; }
        void RequestDisallowInterceptTouchEvent(bool disallowIntercept);
    }

    public class View : Java.Lang.Object
    {
        public const int NoId = -1;

        private readonly Context _context;

        public View(Context context) { _context = context; }

        /// <summary>
        /// The attribute set is ignored here, unlike Android, which reads the XML attributes in the
        /// constructor; this stub takes them through ApplyAttributes instead.
        /// </summary>
        public View(Context context, IAttributeSet attrs) : this(context) { }

        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context) { }

        public Context Context => _context;

        public int Id { get; set; } = NoId;

        public Java.Lang.Object Tag { get; set; }

        public ViewStates Visibility { get; set; }

        public bool Enabled { get; set; } = true;

        public bool Selected { get; set; }

        public bool Focusable { get; set; }

        public bool Clickable { get; set; }

        public bool HorizontalScrollBarEnabled { get; set; } = true;

        public IViewParent Parent { get; internal set; }

        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        /// <summary>Stand-in: the android:layout_gravity text from the layout file, if any.</summary>
        public string LayoutGravity { get; set; }

        /// <summary>Nothing is laid out, so every view is at the top.</summary>
        public int Top => 0;
        public int PaddingTop { get; private set; }
        public int PaddingBottom { get; private set; }

        public event EventHandler Click;

        /// <summary>Raises Click as a tap does; false if nobody listens.</summary>
        public virtual bool PerformClick()
        {
            var handler = Click;
            if (handler == null)
                return false;
            handler(this, EventArgs.Empty);
            return true;
        }

        /// <summary>
        /// Left and right are dropped here, unlike Android, which keeps all four paddings.
        /// </summary>
        public void SetPadding(int left, int top, int right, int bottom)
        {
            PaddingTop = top;
            PaddingBottom = bottom;
        }

        /// <summary>
        /// Both background setters do nothing in this stub, while Android replaces the view's
        /// background.
        /// </summary>
        public void SetBackgroundColor(Color color) { }
        public void SetBackgroundResource(int resid) { }

        public Animation Animation { get; private set; }

        public void StartAnimation(Animation animation)
        {
            Animation = animation;
            animation?.Run();
        }

        public void ClearAnimation() => Animation = null;

        public void Invalidate() { }

        public virtual bool OnTouchEvent(MotionEvent e) => false;

        protected virtual void DrawableStateChanged() { }

        /// <summary>Takes the layout attributes this view type honours.</summary>
        internal virtual void ApplyAttributes(XmlAttributeSet attrs) => attrs.ApplyTo(this);

        public T FindViewById<T>(int id) where T : View
        {
            var view = FindViewById(id);
            return view == null ? null : (T)view;
        }

        public View FindViewById(int id)
        {
            if (id == NoId)
                return null;
            return FindViewTraversal(id);
        }

        internal virtual View FindViewTraversal(int id) => Id == id ? this : null;
    }

    public class ViewGroup : View, IViewParent
    {
        private readonly List<View> _children = new List<View>();

        public ViewGroup(Context context) : base(context) { }

        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int ChildCount => _children.Count;

        public View GetChildAt(int index) => index >= 0 && index < _children.Count ? _children[index] : null;

        public void AddView(View child) => AddView(child, -1);

        public virtual void AddView(View child, int index)
        {
            if (child.Parent != null)
                throw new Java.Lang.IllegalStateException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            // An index past the end is appended here, unlike Android, which throws
            // IndexOutOfBoundsException for any index above the child count other than -1.
            if (index < 0 || index > _children.Count)
                index = _children.Count;
            _children.Insert(index, child);
            child.Parent = this;
        }

        public void AddView(View child, int width, int height)
        {
            child.LayoutParameters = new LayoutParams(width, height);
            AddView(child);
        }

        public void AddView(View child, LayoutParams @params)
        {
            child.LayoutParameters = @params;
            AddView(child);
        }

        public virtual void RemoveView(View view)
        {
            if (_children.Remove(view))
                view.Parent = null;
        }

        public virtual void RemoveAllViews()
        {
            foreach (var child in _children)
                child.Parent = null;
            _children.Clear();
        }

        public virtual bool OnInterceptTouchEvent(MotionEvent ev) => false;

        /// <summary>
        /// Empty here, while Android passes the request up through every parent.
        /// </summary>
        public void RequestDisallowInterceptTouchEvent(bool disallowIntercept) { }

        internal override View FindViewTraversal(int id)
        {
            if (Id == id)
                return this;
            foreach (var child in _children.ToArray())
            {
                var found = child.FindViewTraversal(id);
                if (found != null)
                    return found;
            }
            return null;
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int FillParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }

            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
        }
    }

    public class ContextThemeWrapper : ContextWrapper
    {
        public ContextThemeWrapper() { }

        /// <summary>
        /// The theme id is ignored in this stub, unlike Android, which applies that theme.
        /// </summary>
        public ContextThemeWrapper(Context @base, int themeResId) : base(@base) { }
    }

    [Flags]
    public enum GravityFlags
    {
        NoGravity = 0,
        Left = 3,
        Right = 5,
        Top = 48,
        Bottom = 80,
        CenterVertical = 16,
        CenterHorizontal = 1,
        Center = 17,
        Start = 8388611,
        End = 8388613
    }

    public class InflateException : Android.Util.AndroidRuntimeException
    {
        public InflateException(string message) : base(message) { }
        public InflateException(string message, System.Exception cause) : base(message, cause) { }
    }
}
