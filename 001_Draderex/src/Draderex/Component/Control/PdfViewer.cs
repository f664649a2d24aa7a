using Xamarin.Forms;

namespace Draderex.Component.Control
{
    /// <summary>
    /// A web view that shows a PDF document, zoomable.
    /// </summary>
    public class PdfViewer : WebView
    {
    }
}
