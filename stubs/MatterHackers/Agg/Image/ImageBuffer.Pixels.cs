// Stand-in for MatterHackers.Agg.Image.ImageBuffer (outside library, not served by any registry):
// its pixels, 32 bits each (blue, green, red, alpha), rows from the top.
namespace MatterHackers.Agg.Image
{
    public partial class ImageBuffer
    {
        public ImageBuffer(int width, int height)
        {
            Width = width;
            Height = height;
            Buffer = new byte[width * height * 4];
        }

        public int Width { get; }

        public int Height { get; }

        public byte[] Buffer { get; }
    }
}
