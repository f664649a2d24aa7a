#region Using Directives

using System;
using System.IO;
using System.Threading.Tasks;
using Android.Content;
using Android.Webkit;
using Lanlenex.Forms.Draderex.Service;
using Xamarin.Forms;
using Application = Android.App.Application;
using Environment = Android.OS.Environment;
using Uri = Android.Net.Uri;

#endregion

[assembly: Dependency(typeof(Draderex.Droid.Service.PdfServiceDroid))]

namespace Draderex.Droid.Service
{
    public class PdfServiceDroid : IPdfService
    {
        private const string DocumentExtension = "pdf";
        private const string AppRoot = "Android/data/de.lanlenex.app";

        /// <summary>
        /// Writes the bytes under the app folder on external storage and asks another app to show
        /// them; any failure faults the task.
        /// </summary>
        public Task OpenDocumentAsync(byte[] content, string fileName)
        {
            try
            {
                // The folder named by AppRoot must already exist; WriteAllBytes does not create
                // directories.
                var file = Path.Combine(Environment.ExternalStorageDirectory.Path, AppRoot, fileName);

                File.WriteAllBytes(file, content);

                // Only launches the viewer when the write produced a file.
                if (File.Exists(file))
                {
                    var javaFile = new Java.IO.File(file);
                    javaFile.SetReadable(true);

                    var intent = new Intent();

                    intent.SetAction(Intent.ActionView);
                    // Started from the application context, so it needs a task of its own.
                    intent.AddFlags(ActivityFlags.NewTask);
                    // The type comes from the fixed extension, not from fileName, so the content
                    // is always announced as a PDF.
                    var type = MimeTypeMap.Singleton.GetMimeTypeFromExtension(DocumentExtension);
                    intent.SetDataAndType(Uri.FromFile(javaFile), type);
                    Application.Context.StartActivity(intent);
                }
            }
            catch (Exception e)
            {
                return Task.FromException(e);
            }
            return Task.CompletedTask;
        }
    }
}
