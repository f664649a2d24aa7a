/*
 * Renders every Xamarin.Forms TimePicker on Android borderless: the native background is removed,
 * and margins and padding are zeroed on both the renderer and its control.
 */
using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using static Android.Views.ViewGroup;

[assembly: ExportRenderer(typeof(TimePicker), typeof(Draderex.Droid.Component.Control.BorderlessTimePickerRenderer))]

namespace Draderex.Droid.Component.Control
{
    public class BorderlessTimePickerRenderer : TimePickerRenderer
    {
        public BorderlessTimePickerRenderer(Context context) : base(context)
        {
        }

        public static void Init()
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<TimePicker> e)
        {
            base.OnElementChanged(e);

            // Skipped when the renderer moves from one element to another, so the stripping
            // happens once per renderer.
            if (e.OldElement == null)
            {
                Control.Background = null;
                // Built from the control's current layout parameters so width and height carry
                // over; only the margins change.
                var margin = new MarginLayoutParams(Control.LayoutParameters);
                margin.SetMargins(0, 0, 0, 0);
                LayoutParameters = margin;
                Control.LayoutParameters = margin;
                Control.SetPadding(0, 0, 0, 0);
                SetPadding(0, 0, 0, 0);
            }
        }
    }
}
