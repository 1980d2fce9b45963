// Stand-in for MatterHackers.Agg.Image.ImageBuffer (outside library, not served by any registry):
// a picture in memory.
namespace MatterHackers.Agg.Image
{
    public partial class ImageBuffer
    {
    }
}
