/*
 * Backs HybridView on Android with a native WebView. When an element is attached, it gives the
 * view a JavaScript-evaluation delegate and reload and stop commands, then loads inline HTML or a
 * URL from the element's platform properties. Later changes to PlatformSource or PlatformContent
 * reload the control. Script results come back through JavascriptCallback, which hands the native
 * value as a string to a managed delegate.
 */
using Draderex.Component.Control.Hybrid;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Webkit;
using Java.IO;
using Java.Net;
using Java.Nio.FileNio;
using Java.Nio.FileNio.Attributes;
using System.ComponentModel;
using Xamarin.Forms.Platform.Android;
using AView = Android.Views.View;
using AGravityFlags = Android.Views.GravityFlags;
using AWebViewClient = Android.Webkit.WebViewClient;
using Java.Interop;
using XWebView = Xamarin.Forms.WebView;
using Android.Runtime;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

[assembly: ExportRenderer(typeof(HybridView), typeof(Draderex.Droid.Component.Control.Hybrid.HybridViewRenderer))]

namespace Draderex.Droid.Component.Control.Hybrid
{
    public class HybridViewRenderer : WebViewRenderer
    {
        /// <summary>
        /// Reset on every element change; null when the new element is not a HybridView.
        /// </summary>
        HybridView _element;
        public HybridViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<XWebView> e)
        {
            base.OnElementChanged(e);
            _element = e.NewElement as HybridView;

            if (_element != null)
            {
                Init(_element);
            }

            if (Control == null)
            {
                return;
            }

            // On M and later, no custom WebViewClient is set here; older versions get a
            // SSlWebClient built around the element.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
            {
                global::Android.Webkit.CookieManager.Instance.SetAcceptThirdPartyCookies(Control, true);
            }
            else
            {
                Control.SetWebViewClient(new SSlWebClient(_element));
            }
        }

        void Init(HybridView view)
        {
            // Runs the script on the main thread and waits on a pool thread until the callback
            // fires, then also passes the result to ResponseCommand. Without a control the wait
            // ends at once with an empty response.
            view.EvaluateJavaScript = async (js) =>
            {
                var reset = new System.Threading.ManualResetEvent(false);
                var response = string.Empty;
                Device.BeginInvokeOnMainThread(() => 
                {
                    if (Control == null)
                        reset.Set();
                    Control?.EvaluateJavascript(js, new JavascriptCallback(r =>
                    {
                        response = r;
                        reset.Set();
                    }));
                });
                // Blocks a pool thread, not the main thread, which must stay free to run the
                // callback that sets the event.
                await Task.Run(() => reset.WaitOne());
                view.ResponseCommand?.Execute(response);
                return response;
            };

            // Shares one delegate, so calls through the script service reach this renderer's
            // control.
            if (view.ScriptService != null)
            {
                view.ScriptService.EvaluateJavaScript = view.EvaluateJavaScript;
            }
            
            view.ReloadCommand = new Command<string>(OnReload);
            view.StopCommand = new Command(OnStop);

            // Inline content wins when both are set; the URL is loaded only when content is null.
            if (view.PlatformContent != null)
            {
                Control.LoadData(_element.PlatformContent, "text/html", "UTF-8");
            }
            else if (view.PlatformSource!=null)
            {
                Control.LoadUrl(_element.PlatformSource);
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == "PlatformSource")
            {
                Control.LoadUrl(_element.PlatformSource);
            }
            else if (e.PropertyName == "PlatformContent")
            {
                Control.LoadData(_element.PlatformContent, "text/html", "UTF-8");
            }
        }

        /// <summary>
        /// Loads the command's argument, not the element's PlatformSource.
        /// </summary>
        protected void OnReload(string url)
        {
            Control.LoadUrl(url);
        }

        protected void OnStop()
        {
            Control.StopLoading();
        }
    }

    /// <summary>
    /// Bridges Android's IValueCallback to a managed delegate; deriving from Java.Lang.Object lets
    /// it be passed to Java.
    /// </summary>
    class JavascriptCallback : Java.Lang.Object, IValueCallback
    {
        Action<string> _callback;
        public JavascriptCallback(Action<string> callback)
        {
            _callback = callback;
        }

        public void OnReceiveValue(Java.Lang.Object value)
        {
            // Android delivers the script result as JSON text, so a script returning 1 yields "1"
            // and a string result keeps its quotes.
            _callback?.Invoke(Convert.ToString(value));
        }
    }
}
