/*
 * Registers an Android renderer for PdfViewer that keeps the base web view renderer's work and,
 * once an element arrives, gives the native web view a PdfViewerClient that holds this renderer.
 */
using Android.Content;
using Draderex.Component.Control;
using Draderex.Droid.Component.Control;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(PdfViewer), typeof(PdfViewerRenderer))]

namespace Draderex.Droid.Component.Control
{
    public class PdfViewerRenderer : WebViewRenderer
    {
        public PdfViewerRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<WebView> e)
        {
            // The base call creates Control when it is still null, so it has to run before
            // SetWebViewClient below, or Control would be null there.
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                Control.SetWebViewClient(new PdfViewerClient(this));
            }
        }
    }
}
