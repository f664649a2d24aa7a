// Stand-in for Mono.Android's web view: it keeps its settings, runs its client's page callbacks
// on each load and evaluates JavaScript with Jint, answering the value as JSON as a WebView does,
// and "null" when the script throws.
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using HeyRed.Mime;
using Jint;
using Jint.Native.Json;
using Jint.Runtime;

namespace Android.Net.Http
{
    public class SslError
    {
    }
}

namespace Android.Webkit
{
    public class WebView : Views.View
    {
        public WebView(Context context) : base(context)
        {
        }

        public WebSettings Settings { get; } = new WebSettings();

        public WebViewClient WebViewClient { get; private set; } = new WebViewClient();

        public int InitialScale { get; private set; }

        public string Url { get; private set; }

        public string Data { get; private set; }

        public bool Stopped { get; private set; }

        public void SetWebViewClient(WebViewClient client) => WebViewClient = client;

        public void SetInitialScale(int scaleInPercent) => InitialScale = scaleInPercent;

        public void LoadUrl(string url)
        {
            Data = null;
            Load(url);
        }

        public void LoadData(string data, string mimeType, string encoding)
        {
            Data = data;
            Load($"data:{mimeType};charset={encoding},");
        }

        /// <summary>
        /// Nothing is fetched, and both callbacks run at once on the calling thread. Android loads
        /// asynchronously and calls them later.
        /// </summary>
        private void Load(string url)
        {
            Url = url;
            Stopped = false;
            WebViewClient.OnPageStarted(this, url, null);
            WebViewClient.OnPageFinished(this, url);
        }

        public void StopLoading() => Stopped = true;

        /// <summary>
        /// Each script runs in a new Jint engine with no page or DOM, so nothing carries over
        /// between calls, and the callback runs before the method returns. Android runs the script
        /// in the loaded page and calls back later on the UI thread.
        /// </summary>
        public void EvaluateJavascript(string script, IValueCallback resultCallback)
        {
            var engine = new Engine();
            string answer;
            try
            {
                var json = new JsonSerializer(engine).Serialize(engine.Evaluate(script));
                answer = json.IsUndefined() ? "null" : json.ToString();
            }
            catch (JavaScriptException)
            {
                answer = "null"; // a script's error stays in the page
            }
            resultCallback?.OnReceiveValue(new Java.Lang.String(answer));
        }
    }

    public class WebSettings
    {
        public bool SupportZoom { get; private set; } = true;
        public bool LightTouchEnabled { get; set; }
        public bool BuiltInZoomControls { get; set; }
        public bool DisplayZoomControls { get; set; } = true;
        public bool UseWideViewPort { get; set; }
        public bool JavaScriptEnabled { get; set; }

        public void SetSupportZoom(bool support) => SupportZoom = support;
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual void OnPageStarted(WebView view, string url, Bitmap favicon)
        {
        }

        public virtual void OnPageFinished(WebView view, string url)
        {
        }

        public virtual void OnReceivedSslError(WebView view, SslErrorHandler handler, Net.Http.SslError error)
        {
            handler.Cancel();
        }
    }

    public class SslErrorHandler
    {
        public bool Proceeded { get; private set; }

        public void Proceed() => Proceeded = true;

        public void Cancel() => Proceeded = false;
    }

    public interface IValueCallback
    {
        void OnReceiveValue(Java.Lang.Object value);
    }

    public class CookieManager
    {
        private readonly HashSet<WebView> _thirdPartyCookieViews = new HashSet<WebView>();

        public static CookieManager Instance { get; } = new CookieManager();

        public void SetAcceptThirdPartyCookies(WebView webview, bool accept)
        {
            if (accept)
                _thirdPartyCookieViews.Add(webview);
            else
                _thirdPartyCookieViews.Remove(webview);
        }

        public bool AcceptThirdPartyCookies(WebView webview) => _thirdPartyCookieViews.Contains(webview);
    }

    public class MimeTypeMap
    {
        public static MimeTypeMap Singleton { get; } = new MimeTypeMap();

        public string GetMimeTypeFromExtension(string extension) => MimeTypesMap.GetMimeType("file." + extension);
    }
}
