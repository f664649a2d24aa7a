// Stand-in for Mono.Android's Java bindings: files, the file writer and Java objects.
using System.IO;

namespace Java.Lang
{
    public class Object
    {
    }

    public class String : Object
    {
        private readonly string _value;

        public String(string value)
        {
            _value = value;
        }

        public override string ToString() => _value;
    }
}

namespace Java.IO
{
    public class File : Lang.Object
    {
        public File(string path)
        {
            Path = path;
        }

        public string Path { get; }

        public string AbsolutePath => System.IO.Path.GetFullPath(Path);

        /// <summary>
        /// Always answers true, and a missing file throws here, where Java returns false instead.
        /// </summary>
        public bool SetReadable(bool readable)
        {
            var mode = System.IO.File.GetUnixFileMode(Path);
            System.IO.File.SetUnixFileMode(Path, readable ? mode | UnixFileMode.UserRead : mode & ~UnixFileMode.UserRead);
            return true;
        }
    }

    /// <summary>
    /// Opening the writer creates the file, or empties it when it exists.
    /// </summary>
    public class FileWriter : Lang.Object, System.IDisposable
    {
        private readonly FileStream _stream;

        public FileWriter(string fileName)
        {
            _stream = new FileStream(fileName, FileMode.Create, FileAccess.Write);
        }

        public void Dispose() => _stream.Dispose();
    }
}

namespace Java.Net
{
    internal class Namespace
    {
    }
}

namespace Java.Nio.FileNio
{
    internal class Namespace
    {
    }
}

namespace Java.Nio.FileNio.Attributes
{
    internal class Namespace
    {
    }
}

namespace Java.Interop
{
    internal class Namespace
    {
    }
}
