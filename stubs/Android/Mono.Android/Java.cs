// Stands in for Mono.Android's Java.* bindings: only the types and members the app and the licence library call.
using System;
using System.Linq;

namespace Java.Lang
{
    public class Object : IDisposable
    {
        internal object Value;
        public Object() { }
        internal Object(object value) { Value = value; }
        /// <summary>
        /// The stub always gives IntPtr.Zero; a real binding gives the JNI handle of its Java peer.
        /// </summary>
        public IntPtr Handle => IntPtr.Zero;
        public virtual void Dispose() { }
        public static implicit operator Object(string value) => value == null ? null : new Object(value);
        public static implicit operator Object(int value) => new Object(value);
        public static implicit operator Object(long value) => new Object(value);
        public static implicit operator Object(double value) => new Object(value);
        public static implicit operator Object(bool value) => new Object(value);
        public override string ToString() => Value?.ToString() ?? base.ToString();
    }

    public class Throwable : System.Exception
    {
        public Throwable() { }
        public Throwable(string message) : base(message) { }
    }

    public class Exception : Throwable
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
    }

    public class SecurityException : Exception
    {
        public SecurityException(string message) : base(message) { }
    }

    public sealed class Class : Object
    {
        public string Name { get; private set; }
        public static Class FromType(Type type) => new Class { Name = Android.App.ActivityAttribute.JavaName(type) };
    }

    public sealed class Integer : Object
    {
        readonly int value;
        Integer(int value) { this.value = value; }
        /// <summary>
        /// Bad input throws .NET's FormatException or OverflowException here, not
        /// NumberFormatException. Leading and trailing whitespace are also accepted, which Java's
        /// parseInt rejects.
        /// </summary>
        public static int ParseInt(string s) => int.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
        public static Integer ValueOf(string s) => new Integer(ParseInt(s));
        public int IntValue() => value;
    }

    public static class JavaSystem
    {
        public static long CurrentTimeMillis() => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
    }

    public sealed class StringBuffer : Object
    {
        string text;
        public StringBuffer(string text) { this.text = text; }
        public StringBuffer Reverse() { text = new string(text.Reverse().ToArray()); return this; }
        public override string ToString() => text;
    }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string path) { Path = path; }
        public string Path { get; }
        public string AbsolutePath => System.IO.Path.GetFullPath(Path);
        public bool Exists() => System.IO.File.Exists(Path) || System.IO.Directory.Exists(Path);
        public override string ToString() => Path;
    }
}

namespace Java.Net
{
    public static class URLConnection
    {
        public static string GuessContentTypeFromName(string name)
        {
            switch (System.IO.Path.GetExtension(name ?? "").ToLowerInvariant())
            {
                case ".mp4": return "video/mp4";
                case ".3gp": return "video/3gpp";
                case ".mkv": return "video/x-matroska";
                case ".jpg": case ".jpeg": return "image/jpeg";
                case ".png": return "image/png";
                case ".pdf": return "application/pdf";
                default: return null;
            }
        }
    }
}
