// Stand-in for Mono.Android's views, widgets, text input types and graphics: plain views that
// keep their background, layout parameters, padding, input type, text and selection.
using System;
using Android.Content;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    [Flags]
    public enum GravityFlags
    {
    }

    public class View : IDisposable
    {
        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public Graphics.Drawables.Drawable Background { get; set; }

        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        public ViewStates Visibility { get; set; }

        public bool VerticalScrollBarEnabled { get; set; } = true;

        public bool HorizontalScrollBarEnabled { get; set; } = true;

        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }

        public void SetPadding(int left, int top, int right, int bottom)
        {
            PaddingLeft = left;
            PaddingTop = top;
            PaddingRight = right;
            PaddingBottom = bottom;
        }

        public void Dispose() => Dispose(true);

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    public class ViewGroup : View
    {
        public ViewGroup(Context context) : base(context)
        {
        }

        /// <summary>
        /// Gives a child without layout parameters the default ones, as Android does.
        /// </summary>
        public void AddView(View child)
        {
            // Unlike Android, the child is neither added to the group nor laid out; only missing
            // layout parameters are filled in.
            child.LayoutParameters ??= new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
        }

        public class LayoutParams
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

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(LayoutParams source) : base(source.Width, source.Height)
            {
            }

            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }

            public void SetMargins(int left, int top, int right, int bottom)
            {
                LeftMargin = left;
                TopMargin = top;
                RightMargin = right;
                BottomMargin = bottom;
            }
        }
    }
}

namespace Android.Widget
{
    public class TextView : Views.View
    {
        public TextView(Context context) : base(context)
        {
        }

        public global::Android.Text.InputTypes InputType { get; set; } = global::Android.Text.InputTypes.ClassText;

        public string Text { get; set; } = string.Empty;
    }

    /// <summary>
    /// Starts with the theme's background and padding, as an Android EditText does.
    /// </summary>
    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
            Background = new Graphics.Drawables.Drawable();
            // Padding is fixed at 12 on each side here, while Android takes it from the theme.
            SetPadding(12, 12, 12, 12);
        }

        public int SelectionStart { get; private set; }
        public int SelectionEnd { get; private set; }

        public void SetSelection(int start, int stop)
        {
            // This also throws when start is greater than stop, which Android accepts as a
            // backward selection. It throws IndexOutOfRangeException where Mono.Android raises
            // Java.Lang.IndexOutOfBoundsException.
            if (start < 0 || stop > Text.Length || start > stop)
            {
                throw new IndexOutOfRangeException($"setSelection {start}, {stop} out of range");
            }
            SelectionStart = start;
            SelectionEnd = stop;
        }
    }
}

namespace Android.Text
{
    [Flags]
    public enum InputTypes
    {
        ClassText = 0x1,
        TextFlagCapSentences = 0x4000
    }
}

namespace Android.Graphics
{
    public class Bitmap
    {
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable
    {
    }
}
