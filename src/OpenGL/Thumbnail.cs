/*
 * Renders the scene into a square preview image and writes it into G-code text as hex lines.
 * AddSceneThumbnailHexString may flatten the image over a background color and then rotates it. It
 * encodes the image as plain JPEG or as a striped Sjpeg container and emits the bytes between W221
 * and W222 markers. One MeshContentProvider per instance is reused for every render.
 */
using MatterHackers.Agg.Image;
using MatterHackers.DataConverters3D;
using MatterHackers.MatterControl;
using MatterHackers.MatterControl.SlicerConfiguration;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MatterHackers.Agg;
using Belraren.OpenGL;
using Color = MatterHackers.Agg.Color;

namespace Belraren.OpenGL
{
    public class Thumbnail
    {
        MeshContentProvider meshContentProvider;

        public Thumbnail()
        {
            meshContentProvider = new MeshContentProvider();
        }

        ImageBuffer GenerateSceneThumbnail(InteractiveScene scene, int size, Dictionary<int, Color> materialColors)
        {
            return meshContentProvider.GetThumbnail(scene, "", size, size, materialColors);
        }

        const int MaxByteNum = 40;
        public void AddSceneThumbnailHexString(InteractiveScene scene, StringBuilder gcodeBuilder, int size, int rotateAngle, ThumbnailType thumbnailType, Dictionary<int,Color> materialColors,System.Drawing.Color? backgroundColor = null )
        {
            var imageBuffer = GenerateSceneThumbnail(scene, size, materialColors);

            // A failed render returns before anything is appended, so the G-code gets no marker
            // lines.
            if (imageBuffer == null) return;

            var bitmap = ImageIOWindowsPlugin.ConvertImageToBitmap(imageBuffer);

            if(backgroundColor != null)
            {
                // Drawing onto a new 32-bit ARGB bitmap cleared to the background fills
                // transparent pixels; the first bitmap is disposed and replaced.
                var newBitmap = new Bitmap(bitmap.Width, bitmap.Height, PixelFormat.Format32bppArgb);
                using (var graphics = System.Drawing.Graphics.FromImage(newBitmap))
                {
                    graphics.Clear(backgroundColor.Value);
                    graphics.DrawImage(bitmap, new Rectangle(new Point(), bitmap.Size), new Rectangle(new Point(), bitmap.Size), GraphicsUnit.Pixel);
                }
                bitmap.Dispose();
                bitmap = newBitmap;
            }

            // Only 90, 180 and 270 rotate the image; any other angle, including 0, leaves it as
            // rendered.
            switch (rotateAngle)
            {
                case 90:
                    bitmap.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    break;
                case 180:
                    bitmap.RotateFlip(RotateFlipType.Rotate180FlipNone);
                    break;
                case 270:
                    bitmap.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    break;
            }

            var jpegBytes = thumbnailType == ThumbnailType.Sjpeg ? GetSjpegBytes(bitmap, (ushort)size) : GetJpegBytes(bitmap);
            bitmap.Dispose();

            var sb = new StringBuilder();
            var byteCount = 0;

            gcodeBuilder.AppendLine(";Start printer preprocessing data.Do not change the following data");
            gcodeBuilder.AppendLine("W221");
            foreach (var jpegbyte in jpegBytes)
            {
                sb.Append(jpegbyte.ToString("x2"));
                byteCount++;

                // Each W220 line carries up to 40 bytes as 80 hex digits, and the last line takes
                // the remainder. Example: 100 bytes give lines of 40, 40 and 20 bytes.
                if (byteCount % MaxByteNum == 0 || byteCount == jpegBytes.Length)
                {
                    gcodeBuilder.AppendLine("W220 " + sb.ToString());
                    sb = new StringBuilder();
                }
            }

            gcodeBuilder.AppendLine("W222");
            gcodeBuilder.AppendLine(";End printer preprocessing data");
        }

        private byte[] GetJpegBytes(Bitmap bitmap)
        {

            byte[] bytes;
            using (var jpegStream = new MemoryStream())
            {
                bitmap.Save(jpegStream, ImageFormat.Jpeg);
                bytes = jpegStream.ToArray();
            }

            return bytes;
        }

        /// <summary>
        /// The container starts with "_SJPG__" and "V1.00", each ended by a zero byte. Width,
        /// height, strip count and strip height follow as 16-bit values in the machine byte order
        /// BitConverter uses. Next comes one 16-bit length per strip, then the strip JPEGs back to
        /// back.
        /// </summary>
        private byte[] GetSjpegBytes(Bitmap bitmap, ushort size)
        {
            var result = new List<byte>();

            const string topic = "_SJPG__";
            const string format = "V1.00";

            var width = size;
            var height = size;
            const ushort splitHeight = 20;
            // Only whole 20-row strips are encoded: size 200 gives 10 strips, and at size 210 the
            // last 10 rows are left out.
            var splitNum = (ushort)(height / splitHeight);

            var splitSizes = new List<ushort>();
            var splitDatas = new List<byte>();

            for (var i = 0; i < splitNum; i++)
            {
                // Each strip is cloned from the square bitmap and saved as its own JPEG so that
                // its byte length can be recorded.
                using (var sbitmap = bitmap.Clone(new Rectangle(0, i * splitHeight, width, splitHeight), bitmap.PixelFormat))
                using (var stream = new MemoryStream())
                {
                    sbitmap.Save(stream, ImageFormat.Jpeg);
                    var bytes = stream.ToArray();
                    splitSizes.Add((ushort)bytes.Length);
                    splitDatas.AddRange(bytes);
                }
            }

            result.AddRange(Encoding.UTF8.GetBytes(topic));
            result.Add(0);
            result.AddRange(Encoding.UTF8.GetBytes(format));
            result.Add(0);

            result.AddRange(BitConverter.GetBytes(width));

            result.AddRange(BitConverter.GetBytes(height));

            result.AddRange(BitConverter.GetBytes(splitNum));

            result.AddRange(BitConverter.GetBytes(splitHeight));

            foreach (var length in splitSizes)
            {
                result.AddRange(BitConverter.GetBytes(length));
            }

            result.AddRange(splitDatas);

            return result.ToArray();
        }
    }
}
