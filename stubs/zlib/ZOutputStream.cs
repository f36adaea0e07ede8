// A small stand-in for zlib.net, which cannot be had here (it is not served). It holds only what
// DBUtility's CompressHelper calls: a ZOutputStream that wraps an output stream and, made with a
// level, writes what it is given there as a zlib stream (RFC 1950: a 2-byte header, a deflate body,
// the Adler-32 of the data), or, made without one, takes a zlib stream and writes out the data.
// Deflating and inflating are System.IO.Compression's DeflateStream's work.
using System;
using System.IO;
using System.IO.Compression;

namespace zlib
{
    public class ZOutputStream : Stream
    {
        private readonly Stream output;
        private readonly int level = -1;
        private readonly bool compress;
        private DeflateStream deflater;       // compressing: the deflate body, written straight to output
        private uint adler = 1;               // compressing: Adler-32 of the data written so far
        private MemoryStream input;           // inflating: the zlib stream, inflated at finish()
        private bool finished;

        /// <summary>Inflates the zlib stream written to it into <paramref name="output"/>; the data
        /// comes out at finish().</summary>
        public ZOutputStream(Stream output)
        {
            if (output == null)
            {
                throw new ArgumentNullException("output");
            }
            this.output = output;
            input = new MemoryStream();
        }

        /// <summary>Deflates what is written to it into <paramref name="output"/> as a zlib stream;
        /// level 0 (stored) to 9 (smallest), or -1 for the default.</summary>
        public ZOutputStream(Stream output, int level)
        {
            if (output == null)
            {
                throw new ArgumentNullException("output");
            }
            if (level < -1 || level > 9)
            {
                throw new ArgumentOutOfRangeException("level");
            }
            this.output = output;
            this.level = level;
            compress = true;
        }

        public override bool CanRead { get { return false; } }
        public override bool CanSeek { get { return false; } }
        public override bool CanWrite { get { return !finished; } }
        public override long Length { get { throw new NotSupportedException(); } }

        public override long Position
        {
            get { throw new NotSupportedException(); }
            set { throw new NotSupportedException(); }
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            if (finished)
            {
                throw new ObjectDisposedException(GetType().Name, "finish() was called");
            }
            if (!compress)
            {
                input.Write(buffer, offset, count);
                return;
            }
            if (count == 0)
            {
                return;
            }
            StartDeflate();
            adler = Adler32(adler, buffer, offset, count);
            deflater.Write(buffer, offset, count);
        }

        public override void Flush()
        {
            if (deflater != null)
            {
                deflater.Flush();
            }
            output.Flush();
        }

        /// <summary>Ends the stream: writes the rest of the zlib stream, or inflates what was written,
        /// to the output, which stays open.</summary>
        public void finish()
        {
            if (finished)
            {
                return;
            }
            finished = true;
            if (compress)
            {
                if (deflater == null)
                {
                    // No data: the body is one empty final block with fixed codes (DeflateStream
                    // may write nothing at all, and a body needs at least one block).
                    WriteHeader();
                    output.Write(new byte[] { 0x03, 0x00 }, 0, 2);
                }
                else
                {
                    deflater.Dispose();
                    deflater = null;
                }
                output.Write(new[] { (byte)(adler >> 24), (byte)(adler >> 16), (byte)(adler >> 8), (byte)adler }, 0, 4);
            }
            else
            {
                Inflate(input.GetBuffer(), (int)input.Length);
                input = null;
            }
            output.Flush();
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    finish();
                    output.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        public override int Read(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
        public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
        public override void SetLength(long value) { throw new NotSupportedException(); }

        private void StartDeflate()
        {
            if (deflater != null)
            {
                return;
            }
            WriteHeader();
            CompressionLevel compression = level == 0 ? CompressionLevel.NoCompression
                : level >= 1 && level <= 3 ? CompressionLevel.Fastest : CompressionLevel.Optimal;
            deflater = new DeflateStream(output, compression, true);
        }

        private void WriteHeader()
        {
            // CMF 0x78: deflate with a 32K window. FLG: the level class in its top two bits, then the
            // check bits that make CMF * 256 + FLG a multiple of 31.
            int levelClass = level == -1 || level == 6 ? 2 : level < 2 ? 0 : level < 6 ? 1 : 3;
            int flg = levelClass << 6;
            flg += (31 - (0x78 * 256 + flg) % 31) % 31;
            output.Write(new[] { (byte)0x78, (byte)flg }, 0, 2);
        }

        private void Inflate(byte[] data, int length)
        {
            if (length < 6)
            {
                throw new InvalidDataException("A zlib stream is at least 6 bytes long.");
            }
            int cmf = data[0], flg = data[1];
            if ((cmf & 0x0F) != 8 || (cmf >> 4) > 7 || (cmf * 256 + flg) % 31 != 0)
            {
                throw new InvalidDataException("Not a zlib stream: bad header.");
            }
            if ((flg & 0x20) != 0)
            {
                throw new InvalidDataException("A zlib stream with a preset dictionary is not supported.");
            }
            uint sum = 1;
            var body = new MemoryStream(data, 2, length - 6, false);
            using (var inflater = new DeflateStream(body, CompressionMode.Decompress))
            {
                var chunk = new byte[81920];
                int n;
                while ((n = inflater.Read(chunk, 0, chunk.Length)) > 0)
                {
                    sum = Adler32(sum, chunk, 0, n);
                    output.Write(chunk, 0, n);
                }
            }
            uint expected = (uint)(data[length - 4] << 24 | data[length - 3] << 16 | data[length - 2] << 8 | data[length - 1]);
            if (sum != expected)
            {
                throw new InvalidDataException("The zlib stream's Adler-32 check does not match its data.");
            }
        }

        private static uint Adler32(uint adler, byte[] buffer, int offset, int count)
        {
            uint a = adler & 0xFFFF, b = adler >> 16;
            while (count > 0)
            {
                int n = Math.Min(count, 5552); // the most bytes before b can overflow 32 bits
                count -= n;
                while (n-- > 0)
                {
                    a += buffer[offset++];
                    b += a;
                }
                a %= 65521;
                b %= 65521;
            }
            return b << 16 | a;
        }
    }
}
