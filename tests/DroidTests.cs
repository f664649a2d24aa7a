/*
 * Renders Forms controls and calls dependency services against the Android layer that Host loads,
 * then checks what ends up on the native side: files, started activities, input types, layout, web
 * views and text selection. Render starts the host and returns the element's typed renderer.
 * AppFolder points external storage at a new temporary directory, so each PDF test starts from its
 * own folder. Tests that change process-wide values, such as the SDK level, put them back in a
 * finally block.
 */
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Draderex.Component.Control;
using Draderex.Component.Control.Hybrid;
using Draderex.Droid.Component.Control.Hybrid;
using Draderex.Service;
using Lanlenex.Forms.Draderex.Component.Control;
using Lanlenex.Forms.Draderex.Service;
using Lanlenex.Forms.Effect;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using AApplication = Android.App.Application;
using AWebView = Android.Webkit.WebView;

namespace Lanlenex.Tests
{
    public class DroidTests
    {
        /// <summary>
        /// Creates the platform renderer for an element through Forms with a new Context and casts
        /// it to the expected renderer type; a wrong native type fails the cast.
        /// </summary>
        static ViewRenderer<TView, TNative> Render<TView, TNative>(TView element) where TView : Xamarin.Forms.View where TNative : Android.Views.View
        {
            Host.Start();
            return (ViewRenderer<TView, TNative>)Platform.CreateRendererWithContext(element, new Context());
        }

        /// <summary>
        /// Each call makes a new storage root, sets EXTERNAL_STORAGE to it, and returns the app's
        /// folder below Android/data. With create false that folder does not exist, which the
        /// second PDF test relies on.
        /// </summary>
        static string AppFolder(bool create)
        {
            var storage = Directory.CreateTempSubdirectory("storage-").FullName;
            System.Environment.SetEnvironmentVariable("EXTERNAL_STORAGE", storage);
            var folder = Path.Combine(storage, "Android/data/de.lanlenex.app");
            if (create)
                Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public async Task APdfIsWrittenToTheAppFolderAndShown()
        {
            Host.Start();
            var file = Path.Combine(AppFolder(create: true), "report.pdf");
            // The service is given only bytes and a file name; the assertions show it places them
            // in the folder AppFolder returned.
            await DependencyService.Get<IPdfService>().OpenDocumentAsync(new byte[] { 37, 80, 68, 70 }, "report.pdf");

            Assert.Equal(new byte[] { 37, 80, 68, 70 }, File.ReadAllBytes(file));
            // The last started activity must be a view intent for the file URI, typed as PDF and
            // started as a new task.
            var intent = AApplication.Context.StartedActivities.Last();
            Assert.Equal((Intent.ActionView, "file://" + file, "application/pdf", ActivityFlags.NewTask), (intent.Action, intent.Data.ToString(), intent.Type, intent.Flags));
        }

        [Fact]
        public async Task WithoutTheAppFolderNoViewerIsStarted()
        {
            Host.Start();
            AppFolder(create: false);
            // The count is taken before the call because started activities build up across tests;
            // an equal count afterwards means the failed write started no viewer.
            var started = AApplication.Context.StartedActivities.Count;
            await Assert.ThrowsAsync<DirectoryNotFoundException>(() => DependencyService.Get<IPdfService>().OpenDocumentAsync(new byte[] { 1 }, "report.pdf"));
            Assert.Equal(started, AApplication.Context.StartedActivities.Count);
        }

        [Fact]
        public void TheDeviceIdentifierIsThisMachines()
        {
            Host.Start();
            // The identifier is compared with the trimmed contents of /etc/machine-id.
            Assert.Equal(File.ReadAllText("/etc/machine-id").Trim(), DependencyService.Get<IDeviceService>().GetIdentifier());
        }

        [Fact]
        public async Task AnExistingFileIsEmptied()
        {
            Host.Start();
            var file = Path.GetTempFileName();
            File.WriteAllText(file, "old content");
            // Saving over an existing file leaves it empty rather than keeping its old content.
            await DependencyService.Get<IFileService>().SaveFileAsync(file);
            Assert.Equal(0, new FileInfo(file).Length);
        }

        [Fact]
        public void TheCapitalizeEffectStartsSentencesWithCapitals()
        {
            var entry = new Entry();
            entry.Effects.Add(new CapitalizeEffect());
            var renderer = Render<Entry, EditText>(entry);
            // The effect sets the text class with sentence capitalization on the native EditText.
            Assert.Equal(InputTypes.ClassText | InputTypes.TextFlagCapSentences, renderer.Control.InputType);
        }

        [Fact]
        public void PickersLoseBackgroundMarginsAndPadding()
        {
            AssertBorderless(Render<DatePicker, EditText>(new DatePicker()));
            AssertBorderless(Render<TimePicker, EditText>(new TimePicker()));
        }

        /// <summary>
        /// Checks the native control and the renderer together. Neither has a background or
        /// padding, the margins are zero, and the renderer holds the same layout parameters object
        /// as the control.
        /// </summary>
        static void AssertBorderless<TView>(ViewRenderer<TView, EditText> renderer) where TView : Xamarin.Forms.View
        {
            var control = renderer.Control;
            Assert.Null(control.Background);
            var margins = Assert.IsType<ViewGroup.MarginLayoutParams>(control.LayoutParameters);
            Assert.Equal((0, 0, 0, 0), (margins.LeftMargin, margins.TopMargin, margins.RightMargin, margins.BottomMargin));
            Assert.Same(margins, renderer.LayoutParameters);
            Assert.Equal((0, 0, 0, 0), (control.PaddingLeft, control.PaddingTop, control.PaddingRight, control.PaddingBottom));
            Assert.Equal((0, 0, 0, 0), (renderer.PaddingLeft, renderer.PaddingTop, renderer.PaddingRight, renderer.PaddingBottom));
        }

        [Fact]
        public async Task AHybridViewLoadsEvaluatesReloadsAndStops()
        {
            string response = null;
            var scripts = new ScriptService();
            // The response command records each value passed to it, so the test can see that
            // EvaluateJavaScript also hands its result there.
            var view = new HybridView { PlatformContent = "<p>hello</p>", ScriptService = scripts, ResponseCommand = new Command<string>(value => response = value) };
            var renderer = Render<Xamarin.Forms.WebView, AWebView>(view);
            var control = renderer.Control;
            Assert.Equal("<p>hello</p>", control.Data);
            // At the default SDK level the web view accepts third-party cookies; the API 22 test
            // below expects the opposite.
            Assert.True(CookieManager.Instance.AcceptThirdPartyCookies(control));

            view.PlatformContent = "<p>again</p>";
            Assert.Equal("<p>again</p>", control.Data);
            view.PlatformSource = "http://localhost/page";
            Assert.Equal("http://localhost/page", control.Url);

            // The result of 6*7 comes back as "42" both from the call and through the response
            // command.
            Assert.Equal("42", await view.EvaluateJavaScript("6*7"));
            Assert.Equal("42", response);
            // An undefined name gives "null" rather than an exception.
            Assert.Equal("null", await view.EvaluateJavaScript("x"));
            Assert.Equal("null", response);
            // Evaluating through the script service directly returns the result in JSON form, so a
            // string keeps its quotes.
            Assert.Equal("\"ab\"", await scripts.EvaluateJavaScript("'a' + 'b'"));

            // Reload takes the URL to load as its parameter; Stop takes none.
            view.ReloadCommand.Execute("http://localhost/other");
            Assert.Equal("http://localhost/other", control.Url);
            view.StopCommand.Execute(null);
            Assert.True(control.Stopped);

            renderer.Dispose();
            // After the renderer is disposed, evaluation still completes, with an empty string.
            // The five-second WaitAsync makes the test fail rather than hang if it never
            // completes.
            Assert.Equal("", await view.EvaluateJavaScript("6*7").WaitAsync(System.TimeSpan.FromSeconds(5)));
        }

        [Fact]
        public void BelowApi23AHybridViewGetsTheSslClient()
        {
            // SdkInt is process-wide, so the finally block sets it back to P for the other tests.
            Build.VERSION.SdkInt = (BuildVersionCodes)22;
            try
            {
                var control = Render<Xamarin.Forms.WebView, AWebView>(new HybridView { PlatformSource = "https://localhost/" }).Control;
                var handler = new SslErrorHandler();
                // Below API 23 the web view gets the SSL client, and on an SSL error that client
                // proceeds through the handler.
                Assert.IsType<SSlWebClient>(control.WebViewClient).OnReceivedSslError(control, handler, new Android.Net.Http.SslError());
                Assert.True(handler.Proceeded);
                Assert.False(CookieManager.Instance.AcceptThirdPartyCookies(control));
            }
            finally
            {
                Build.VERSION.SdkInt = BuildVersionCodes.P;
            }
        }

        [Fact]
        public void APdfViewerHidesAPageWhileItLoadsAndShowsItZoomable()
        {
            var control = Render<Xamarin.Forms.WebView, AWebView>(new PdfViewer()).Control;
            // Raising page start by hand shows that the viewer hides the web view while the page
            // loads.
            control.WebViewClient.OnPageStarted(control, "file:///report.pdf", null);
            Assert.Equal(ViewStates.Gone, control.Visibility);

            // Loading the URL ends with the view shown again at scale 1, with zoom and a wide
            // viewport on but the on-screen zoom controls off.
            control.LoadUrl("file:///report.pdf");
            Assert.Equal(ViewStates.Visible, control.Visibility);
            Assert.Equal(1, control.InitialScale);
            Assert.True(control.Settings.SupportZoom && control.Settings.BuiltInZoomControls && control.Settings.UseWideViewPort);
            Assert.False(control.Settings.DisplayZoomControls);
        }

        [Fact]
        public async Task ARangeOfAnEntrysTextIsSelected()
        {
            var entry = new SelectableBorderlessEntry { Text = "capital" };
            var control = Render<Entry, EditText>(entry).Control;
            entry.Select(1, 3);
            // The half-second wait comes before reading the selection, so the check does not
            // depend on Select applying it at once.
            await Task.Delay(500);
            Assert.Equal((1, 3), (control.SelectionStart, control.SelectionEnd));
        }
    }
}
