/*
 * WebView client that hides the page while it loads and shows it once loading finishes, setting up
 * zoom, scrollbars, wide viewport and JavaScript at each page start.
 */
using Android.Graphics;
using Android.Webkit;

namespace Draderex.Droid.Component.Control
{
    class PdfViewerClient : WebViewClient
    {
        private PdfViewerRenderer _instance;

        public PdfViewerClient(PdfViewerRenderer instance)
        {
            _instance = instance;
        }

        public override void OnPageStarted(WebView view, string url, Bitmap favicon)
        {
            base.OnPageStarted(view, url, favicon);

            // The scale is in percent; with UseWideViewPort the page starts zoomed out.
            view.SetInitialScale(1);
            view.Settings.SetSupportZoom(true);
            view.Settings.LightTouchEnabled = true;
            view.Settings.BuiltInZoomControls = true;
            view.Settings.DisplayZoomControls = false;
            view.VerticalScrollBarEnabled = false;
            view.HorizontalScrollBarEnabled = false;
            view.Settings.UseWideViewPort = true;
            view.Settings.JavaScriptEnabled = true;
            // Gone, not Invisible, so the view takes no layout space until OnPageFinished shows
            // it.
            view.Visibility = Android.Views.ViewStates.Gone;
        }

        public override void OnPageFinished(WebView view, string url)
        {
            base.OnPageFinished(view, url);
            view.Visibility = Android.Views.ViewStates.Visible;
        }
    }
}
