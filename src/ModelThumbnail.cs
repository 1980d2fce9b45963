using System.Globalization;

namespace Belraren
{
    /// <summary>
    /// Settings for the rendered preview image. Size defaults to 200 and RotateAngle to 0.
    /// </summary>
    public class ModelThumbnail
    {
        public bool Visible;
        public ThumbnailType Type;
        public int Size = 200;
        public int RotateAngle;
        public string BackgroundColor;
        public ModelThumbnail()
        {
            Visible = false;
            Type = ThumbnailType.Jpeg;
        }
        public ModelThumbnail(bool visible, string type, string size, string angle, string backgroundColor)
        {
            Visible = visible;
            Type = ParseThumbnailType(type);
            // Size and angle are parsed as float (a dot decimal, as the machine file writes it,
            // whatever the user's culture) and cut to int, so "120.9" gives 120. Text that does
            // not parse keeps the default.
            if (float.TryParse(size, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out float parsedSize))
            {
                Size = (int)parsedSize;
            }
            if (float.TryParse(angle, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out float parsedAngle))
            {
                RotateAngle = (int)parsedAngle;
            }
            BackgroundColor = backgroundColor;
        }
        public static ThumbnailType ParseThumbnailType(string typeStr)
        {
            var type = ThumbnailType.Jpeg;
            // Only "sjpeg" (any case) picks Sjpeg; everything else is Jpeg.
            if (typeStr?.ToLower() == "sjpeg")
            {
                type = ThumbnailType.Sjpeg;
            }
            return type;
        }
    }
}
