// Stand-in for Mono.Android's application, content, OS, net and provider types: a Context that
// prints and keeps the intents it starts (the application refuses one without the new-task flag,
// as Android does), external storage, the SDK level and the device id.
using System;
using System.Collections.Generic;

namespace Android.Content
{
    public class Context
    {
        public ContentResolver ContentResolver { get; } = new ContentResolver();

        public List<Intent> StartedActivities { get; } = new List<Intent>();

        /// <summary>
        /// Prints the intent and keeps it in StartedActivities instead of launching anything. On
        /// Android, Context is abstract and this starts an activity.
        /// </summary>
        public virtual void StartActivity(Intent intent)
        {
            Console.WriteLine($"StartActivity: {intent}");
            StartedActivities.Add(intent);
        }
    }

    public class ContentResolver
    {
    }

    [Flags]
    public enum ActivityFlags
    {
        NewTask = 0x10000000
    }

    public class Intent
    {
        public const string ActionView = "android.intent.action.VIEW";

        public string Action { get; private set; }
        public ActivityFlags Flags { get; private set; }
        public Net.Uri Data { get; private set; }
        public string Type { get; private set; }

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent SetDataAndType(Net.Uri data, string type)
        {
            Data = data;
            Type = type;
            return this;
        }

        public override string ToString() => $"{Action} {Data} {Type}";
    }
}

namespace Android.App
{
    public class Application : Content.Context
    {
        public static Content.Context Context { get; } = new Application();

        public override void StartActivity(Content.Intent intent)
        {
            if (!intent.Flags.HasFlag(Content.ActivityFlags.NewTask))
                throw new Util.AndroidRuntimeException("Calling startActivity() from outside of an Activity context requires the FLAG_ACTIVITY_NEW_TASK flag.");
            base.StartActivity(intent);
        }
    }
}

namespace Android.Util
{
    public class AndroidRuntimeException : Exception
    {
        public AndroidRuntimeException(string message) : base(message)
        {
        }
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }

    public static class Environment
    {
        /// <summary>
        /// Taken from the EXTERNAL_STORAGE variable, or the temp folder when it is unset, rather
        /// than from the device's shared storage.
        /// </summary>
        public static Java.IO.File ExternalStorageDirectory =>
            new Java.IO.File(System.Environment.GetEnvironmentVariable("EXTERNAL_STORAGE") ?? System.IO.Path.GetTempPath());
    }

    public enum BuildVersionCodes
    {
        M = 23,
        P = 28
    }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>
            /// Settable and P by default. On Android it is read-only and reports the device's
            /// level.
            /// </summary>
            public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.P;
        }
    }
}

namespace Android.Net
{
    public class Uri
    {
        private readonly string _uri;

        private Uri(string uri)
        {
            _uri = uri;
        }

        public static Uri FromFile(Java.IO.File file) => new Uri(new System.Uri(file.AbsolutePath).AbsoluteUri);

        public override string ToString() => _uri;
    }
}

namespace Android.Provider
{
    public static class Settings
    {
        public static class Secure
        {
            public const string AndroidId = "android_id";

            /// <summary>
            /// android_id is read from the host's /etc/machine-id rather than from the device's
            /// secure settings.
            /// </summary>
            public static string GetString(Content.ContentResolver resolver, string name) =>
                name == AndroidId ? System.IO.File.ReadAllText("/etc/machine-id").Trim() : null;
        }
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}
