using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Draderex.Component.Control.Hybrid
{
    /// <summary>
    /// A web view that loads inline content or a source and evaluates JavaScript; its renderer
    /// sets EvaluateJavaScript, ReloadCommand and StopCommand.
    /// </summary>
    public class HybridView : WebView
    {
        public static readonly BindableProperty PlatformSourceProperty =
            BindableProperty.Create(nameof(PlatformSource), typeof(string), typeof(HybridView));

        public static readonly BindableProperty PlatformContentProperty =
            BindableProperty.Create(nameof(PlatformContent), typeof(string), typeof(HybridView));

        public string PlatformSource
        {
            get => (string)GetValue(PlatformSourceProperty);
            set => SetValue(PlatformSourceProperty, value);
        }

        public string PlatformContent
        {
            get => (string)GetValue(PlatformContentProperty);
            set => SetValue(PlatformContentProperty, value);
        }

        public Func<string, Task<string>> EvaluateJavaScript { get; set; }

        public ScriptService ScriptService { get; set; }

        /// <summary>
        /// Receives the result of each evaluated script.
        /// </summary>
        public ICommand ResponseCommand { get; set; }

        public ICommand ReloadCommand { get; set; }

        public ICommand StopCommand { get; set; }
    }
}
