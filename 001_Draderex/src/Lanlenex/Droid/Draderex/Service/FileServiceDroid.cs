/*
 * Creates an empty file at the given path, or truncates an existing one, by opening a FileWriter
 * and closing it at once.
 */
#region Using Directives

using System.Threading.Tasks;
using Lanlenex.Forms.Draderex.Service;
using Java.IO;
using Android.Runtime;

#endregion

[assembly: Xamarin.Forms.Dependency(typeof(Lanlenex.Droid.Draderex.Service.FileServiceDroid))]

namespace Lanlenex.Droid.Draderex.Service
{
	public class FileServiceDroid : IFileService
	{
		public async Task SaveFileAsync(string filename)
		{
            using (new Java.IO.FileWriter(filename))
            {
            }
        }
    }
}
