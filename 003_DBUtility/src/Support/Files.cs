using System;
using System.Drawing;
using System.IO;

namespace Support
{
    // Files, streams, directories and images: one framework call each.

    public static class Fenugreek { public static FileStream Open(string path, FileMode mode) { return new FileStream(path, mode); } }
    public static class Sage
    {
        public static long GetLength(Stream s) => s.Length;
        public static long LengthOf(Stream s) => GetLength(s);
        public static long Size(Stream s) => GetLength(s);
    }
    public static class BufferSizeProvider
    {
        public static int ToInt32(long n) => System.Convert.ToInt32(n);
        public static int Convert(long n) => ToInt32(n);
        public static int Get(long n) => ToInt32(n);
        public static int GetSize(long n) => ToInt32(n);
        public static int ToCount(long n) => ToInt32(n);
        public static int ToInt(long n) => ToInt32(n);
        public static int ToSize(long n) => ToInt32(n);
    }
    public static class StreamReaderFactory { public static BinaryReader Create(Stream s) { return new BinaryReader(s); } }
    public static class SharedSlot011
    {
        public static byte[] ReadBytes(BinaryReader r, int count) => r.ReadBytes(count);
        public static byte[] Read(BinaryReader r, int count) => ReadBytes(r, count);
    }
    public static class Base64Decoder
    {
        /// <summary>The bytes as a stream.</summary>
        public static MemoryStream Decode(byte[] bytes) => new MemoryStream(bytes);
        public static MemoryStream ToStream(byte[] bytes) => Decode(bytes);
    }
    public static class ScopedHolder045
    {
        public static Image Load(Stream s) => Image.FromStream(s);
        public static Image Create(Stream s) => Load(s);
        public static Image CreateImage(Stream s) => Load(s);
        public static Image FromStream(Stream s) => Load(s);
        public static Image LoadImage(Stream s) => Load(s);
        public static Image ToImage(Stream s) => Load(s);
    }
    public static class BitmapCast { public static Bitmap ToBitmap(Image image) { return (Bitmap)image; } }
    public static class SingletonHolder002 { public static void Save(Bitmap bitmap, string path) { bitmap.Save(path); } }
    public static class InstanceHolder067
    {
        public static void Release(Bitmap bitmap) => bitmap.Dispose();
        public static void Dispose(Bitmap bitmap) => Release(bitmap);
    }
    public static class SentinelHolder132
    {
        public static bool Exists(string path) => Directory.Exists(path);
        public static bool Check(string path) => Exists(path);
    }
    public static class ScopedHolder109
    {
        public static DirectoryInfo CreateDirectory(string path) => Directory.CreateDirectory(path);
        public static DirectoryInfo Create(string path) => CreateDirectory(path);
    }

    /// <summary>The application's base directory.</summary>
    public static class ScopedHolder088
    {
        public static string GetBaseDirectory() => AppDomain.CurrentDomain.BaseDirectory;
        public static string Call() => GetBaseDirectory();
        public static string Get() => GetBaseDirectory();
        public static string GetBasePath() => GetBaseDirectory();
        public static string GetDirectory() => GetBaseDirectory();
        public static string GetPath() => GetBaseDirectory();
        public static string GetRootPath() => GetBaseDirectory();
        public static string Invoke() => GetBaseDirectory();
    }
    /// <summary>The current application domain (then its base directory, then a file in it).</summary>
    public static class SingletonHolder105
    {
        public static AppDomain Current() => AppDomain.CurrentDomain;
        public static AppDomain Call() => Current();
        public static AppDomain Get() => Current();
        public static AppDomain GetDirectory() => Current();
        public static AppDomain GetLocation() => Current();
        public static AppDomain GetPath() => Current();
        public static AppDomain GetRoot() => Current();
        public static AppDomain GetStartupPath() => Current();
        public static AppDomain Invoke() => Current();
    }
    public static class FileNameBuilder
    {
        public static string Build(AppDomain domain) => domain.BaseDirectory;
        public static string Call(AppDomain domain) => Build(domain);
        public static string GetDirectory(AppDomain domain) => Build(domain);
        public static string GetDirectoryName(AppDomain domain) => Build(domain);
        public static string Invoke(AppDomain domain) => Build(domain);
        public static string Map(AppDomain domain) => Build(domain);
    }
    public static class FilePathComposer
    {
        public static string Combine(string directory, string file) => Path.Combine(directory, file);
        public static string Call(string directory, string file) => Combine(directory, file);
        public static string Compose(string directory, string file) => Combine(directory, file);
        public static string Invoke(string directory, string file) => Combine(directory, file);
    }
}
