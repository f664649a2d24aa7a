using System.Threading.Tasks;

namespace Lanlenex.Forms.Draderex.Service
{
    /// <summary>
    /// Shows a PDF document in the platform's viewer.
    /// </summary>
    public interface IPdfService
    {
        Task OpenDocumentAsync(byte[] content, string fileName);
    }
}
