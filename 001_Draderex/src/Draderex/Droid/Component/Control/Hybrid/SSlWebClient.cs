using Android.Net.Http;
using Android.Webkit;
using Draderex.Component.Control.Hybrid;

namespace Draderex.Droid.Component.Control.Hybrid
{
    /// <summary>
    /// Web client of a HybridView below API 23: a page goes on loading when the machine's SSL
    /// certificate is not trusted.
    /// </summary>
    public class SSlWebClient : WebViewClient
    {
        private HybridView _element;

        public SSlWebClient(HybridView element)
        {
            _element = element;
        }

        public override void OnReceivedSslError(WebView view, SslErrorHandler handler, SslError error)
        {
            handler.Proceed();
        }
    }
}
