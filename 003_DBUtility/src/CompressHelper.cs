/*
 * Compresses and decompresses data with zlib through in-memory streams, and frames compressed byte
 * arrays with a four-byte header. CopyStream pumps a whole source stream into a ZOutputStream,
 * which writes its deflated or inflated output into a MemoryStream. CompressBytes prefixes a
 * header built from the uncompressed length. DecompressBytes strips four bytes without reading
 * them and inflates the rest. Public methods return null instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using zlib;
namespace DBUtility
{
    public static class CompressHelper
    {
        private static void CopyStream(Stream input, Stream output)
        {
            // The buffer is sized from input.Length, so the input must support Length; an empty
            // input gives a zero-length buffer and the loop ends at once.
            byte[] buffer = new byte[input.Length];
            int len;
            while ((len = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                output.Write(buffer, 0, len);
            }
            output.Flush();
        }


       
        // 根据对象数据得到文件头数据数组
        private static byte[] AddFileHeader(byte[] bytes, int length)
        {
            // Splits the length into base-1024 parts from largest to smallest, e.g. 2050 gives
            // Giga 0, Megre 0, kilo 2, zi 2, so the header is {0,0,2,2}.
            int Giga = length / 1073741824;//1024*1024*1024
            int Megre = (length - Giga * 1073741824) / (1024 * 1024);//1024*1024
            int kilo = (length - Giga * 1073741824 - Megre * 1048576) / 1024;
            int zi = length - Giga * 1073741824 - Megre * 1048576 - kilo * 1024;
            byte[] bytes1 = new byte[4];
            bytes1[3] = Convert.ToByte(zi.ToString());
            bytes1[2] = Convert.ToByte(kilo.ToString());
            bytes1[1] = Convert.ToByte(Megre.ToString());
            bytes1[0] = Convert.ToByte(Giga.ToString()); 
            byte[] data = bytes1.Concat(bytes).ToArray();
            bytes = null;
            return data;

        }
        // 得到删除了文件头结构的数据
        private static byte[] RemoveFileHeader(byte[] bytes)
        {
            List<byte> list = bytes.ToList();
            // Fewer than four bytes makes RemoveRange throw, which DecompressBytes turns into
            // null.
            list.RemoveRange(0, 4);
            return list.ToArray();
        }
        /// <summary>
        /// 压缩流，返回nULL表示压缩过程异常。
        /// </summary>
        /// <param name="SourceStream">原流</param>
        public static Stream CompressStream(Stream SourceStream)
        {
            MemoryStream ms = null;
            try
            {
                ms = new MemoryStream();
                // Level 9 selects deflate at maximum compression; the constructor without a level
                // in DecompressStream inflates instead.
                ZOutputStream _Stream = new ZOutputStream(ms,9);
               
                CopyStream(SourceStream, _Stream);
                // finish writes out the remaining compressed data; without it the output would be
                // incomplete.
                _Stream.finish();
                ms.Flush();
            }
            catch
            {

                return null;
            }

            // The stream is returned positioned at its end, so callers must seek to 0 before
            // reading, as CompressBytes does.
            return ms;
        }
        /// <summary>
        /// 解压流，返回nULL表示压缩过程异常。
        /// </summary>
        /// <param name="SourceStream">原流</param>
        public static Stream DecompressStream(Stream SourceStream)
        {
            MemoryStream ms = null;
            try
            {
                ms = new MemoryStream();
                ZOutputStream _Stream = new ZOutputStream(ms);
                CopyStream(SourceStream, _Stream);
                _Stream.finish();
                ms.Flush();
            }
            catch
            {

                return null;
            }

            return ms;
        }
   
        public static byte[] CompressBytes(byte[] SourceBytes)
        {
            try
            {
                // If CompressStream returns null, reading Length throws and the catch below
                // returns null.
                Stream soure = CompressStream(new MemoryStream(SourceBytes));
                byte[] buffer = new byte[soure.Length];
                soure.Seek(0, SeekOrigin.Begin);
                int len  = soure.Read(buffer, 0, buffer.Length);
                soure.Flush();
                // The header records the original length, not the compressed length.
                return AddFileHeader(buffer, SourceBytes.Length);
               
            }
            catch
            {

                return null;
            }
        }
        public static byte[] DecompressBytes(byte[] SourceBytes)
        {
            try
            {
                // The header is discarded unread; the output size comes only from what the
                // inflater produces.
                SourceBytes = RemoveFileHeader(SourceBytes);
                Stream soure = DecompressStream(new MemoryStream(SourceBytes));
                byte[] buffer = new byte[soure.Length];
                soure.Seek(0, SeekOrigin.Begin);
                int len = soure.Read(buffer, 0, buffer.Length);
                soure.Flush();
                return buffer;
            }
            catch
            {

                return null;
            }
        }
    }
}
