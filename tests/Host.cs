using System;
using System.IO;
using System.Threading.Tasks;
using Android.OS;
using Draderex.Droid.Service;
using Lanlenex.Repository.Main.Context;

// The tests share process-wide state (the documents folder, Forms' platform), so they run one at
// a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Lanlenex.Tests
{
    /// <summary>
    /// Does the host's part once, as the app's start does: the Android part is loaded and
    /// Forms.Init registers its pieces.
    /// </summary>
    public static class Host
    {
        /// <summary>
        /// Loaded before Forms.Init, as the app loads it, so that the Registrar finds its pieces.
        /// </summary>
        static readonly System.Reflection.Assembly AndroidPart = typeof(PdfServiceDroid).Assembly;

        static Host()
        {
            global::Xamarin.Forms.Forms.Init(global::Android.App.Application.Context, new Bundle());
        }

        public static void Start()
        {
        }

        /// <summary>
        /// A database made by InitAsync in a fresh documents folder.
        /// </summary>
        public static async Task<LanlenexDataContext> NewDatabaseAsync()
        {
            Start();
            var folder = Directory.CreateTempSubdirectory("lanlenex-test-").FullName;
            System.Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", folder);
            var context = new LanlenexDataContext();
            await context.InitAsync();
            return context;
        }
    }
}
