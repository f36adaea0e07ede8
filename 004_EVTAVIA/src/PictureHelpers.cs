using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace EVTAVIA
{
    // The helpers of the attendance web methods (AndroidWebSevice.cs): the request read into its type, and the
    // pictures sent as base64 text saved as JPEG files.
    public static class SerializeHelper
    {
        public static object WebJsonToEntitys(string value, Type type)
        {
            return JsonConvert.DeserializeObject(value, type);
        }
    }

    public static class formatClass
    {
        /// <summary>As the callers use it: true when the value is given (not null and not the empty value).</summary>
        public static bool IsNull(string value, string emptyValue)
        {
            return value != null && value != emptyValue;
        }
    }

    public static class json
    {
        /// <summary>The text of a JSON string body with its escapes (\/, \n, \uXXXX, ...) undone.</summary>
        public static string DeJsonStr(string value)
        {
            return JsonConvert.DeserializeObject<string>("\"" + value + "\"");
        }
    }

    public static class pictureNameChange
    {
        public static Image Base64StringToImage(string base64)
        {
            return Image.FromStream(new MemoryStream(Convert.FromBase64String(base64)));
        }

        /// <summary>The file name of a picture: its name, its number and the .jpg extension.</summary>
        public static string pictureWithNo(string name, string no)
        {
            return name + no + ".jpg";
        }
    }

    public static class picturePress
    {
        /// <summary>The picture shrunk to fit dHeight x dWidth (keeping its shape) at JPEG quality flag (1-100).</summary>
        public static Bitmap GetPicThumbnail(Image source, int dHeight, int dWidth, int flag)
        {
            double scale = Math.Min(1.0, Math.Min((double)dWidth / source.Width, (double)dHeight / source.Height));
            MemoryStream stream = new MemoryStream();
            using (Bitmap small = Resize(source, scale))
            using (EncoderParameters parameters = new EncoderParameters(1))
            {
                parameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)flag);
                small.Save(stream, Jpeg, parameters);
            }
            stream.Position = 0;
            return new Bitmap(stream);
        }

        /// <summary>A time as a file name: without its '-', ' ' and ':'.</summary>
        public static string GetUrlPic(string time)
        {
            return time.Replace("-", "").Replace(" ", "").Replace(":", "");
        }

        /// <summary>Saves the picture, scaled by the factor, as a JPEG file.</summary>
        public static void ScaleJPG(Bitmap bitmap, string path, double scale)
        {
            using (Bitmap scaled = Resize(bitmap, scale))
                scaled.Save(path, ImageFormat.Jpeg);
        }

        public static void ReleasePictureResource(Bitmap bitmap)
        {
            bitmap.Dispose();
        }

        static ImageCodecInfo Jpeg
        {
            get { return ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid); }
        }

        static Bitmap Resize(Image source, double scale)
        {
            Bitmap result = new Bitmap(Math.Max(1, (int)(source.Width * scale)), Math.Max(1, (int)(source.Height * scale)));
            using (Graphics g = Graphics.FromImage(result))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(source, 0, 0, result.Width, result.Height);
            }
            return result;
        }
    }
}
