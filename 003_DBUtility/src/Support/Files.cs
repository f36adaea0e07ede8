using System;
using System.Drawing;
using System.IO;

namespace Support
{
    public static class Sage
    {
        /// <summary>
        /// Throws NotSupportedException on streams that cannot seek.
        /// </summary>
        public static long GetLength(Stream s) => s.Length;
        public static long LengthOf(Stream s) => s.Length;
        public static long Size(Stream s) => s.Length;
    }
    public static class StreamReaderFactory { public static BinaryReader Create(Stream s) { return new BinaryReader(s); } }
    public static class ScopedHolder045
    {
        /// <summary>
        /// The image may go on reading from s, so keep the stream open while the image is in use.
        /// </summary>
        public static Image Load(Stream s) => Image.FromStream(s);
        public static Image Create(Stream s) => Image.FromStream(s);
        public static Image CreateImage(Stream s) => Image.FromStream(s);
        /// <summary>
        /// Image.FromStream is qualified by its type, so it binds to System.Drawing and not to this
        /// class's own FromStream.
        /// </summary>
        public static Image FromStream(Stream s) => Image.FromStream(s);
        public static Image LoadImage(Stream s) => Image.FromStream(s);
        public static Image ToImage(Stream s) => Image.FromStream(s);
    }
}
