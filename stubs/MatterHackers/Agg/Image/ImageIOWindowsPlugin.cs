// Stand-in for MatterHackers.Agg.Image.ImageIOWindowsPlugin (outside library, not served by any
// registry): turns an ImageBuffer into a System.Drawing bitmap.
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace MatterHackers.Agg.Image
{
    public class ImageIOWindowsPlugin
    {
        public static Bitmap ConvertImageToBitmap(ImageBuffer sourceImage)
        {
            var bitmap = new Bitmap(sourceImage.Width, sourceImage.Height, PixelFormat.Format32bppArgb);
            var data = bitmap.LockBits(new Rectangle(0, 0, sourceImage.Width, sourceImage.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < sourceImage.Height; y++)
            {
                Marshal.Copy(sourceImage.Buffer, y * sourceImage.Width * 4, data.Scan0 + y * data.Stride, sourceImage.Width * 4);
            }
            bitmap.UnlockBits(data);
            return bitmap;
        }
    }
}
