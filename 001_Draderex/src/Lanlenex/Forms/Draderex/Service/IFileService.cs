using System.Threading.Tasks;

namespace Lanlenex.Forms.Draderex.Service
{
    /// <summary>
    /// Creates a file, or empties it when it exists.
    /// </summary>
    public interface IFileService
    {
        Task SaveFileAsync(string filename);
    }
}
