// The images of the forms (FrmMain's background, the restore dialog's buttons): blank placeholders drawn in code.
using System.Drawing;

namespace App.Images
{
    public static class ImageResources
    {
        static Image Blank(int width, int height)
        {
            Bitmap image = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(image)) g.Clear(Color.White);
            return image;
        }

        public static Image Main { get { return Blank(64, 64); } }
        public static Image Delete { get { return Blank(16, 16); } }
        public static Image Documents { get { return Blank(16, 16); } }
    }
}
