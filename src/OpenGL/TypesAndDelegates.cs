/*
 * Shared enums for mesh splitting, G-code line coloring, G-code dialects, serial drivers and
 * thumbnails, a viewer interface exposing width and height, and two delegates: a no-argument
 * language-change callback and one taking a GCode to run as a host command.
 */
using Belraren.OpenGL;
using Belraren.model;
using System.Timers;
using System.Windows.Forms;

namespace Belraren.OpenGL
{
    public enum ObjectSplitStyle
    {
        SingleMaterial,
        Alternation
    }

    public enum GCodeLineColorStyle
    {
        None,
        Speeds,
        Materials
    }

    public interface IMeshViewer
    {
        int Width { get; set; }
        int Height { get; set; }
    }
}

namespace Belraren
{
    public delegate void languageChangedEvent();

    //C#中隐含类方法的指针；
    public delegate void executeHostCommandDelegate(GCode code);

    public enum GcodeType
    {
        RepRap,
        RepRapMix,
        RepRapMix2,
        S3G
    }

    public enum SerialDriverType
    {
        StandardRepRap,
        WMarlin6,
        S3G
    }

    public enum ThumbnailType
    {
        Jpeg,
        Sjpeg
    }

}
