// Stand-in for MatterHackers.MatterControl.MeshContentProvider (outside library, not served by any
// registry): renders the thumbnail of a scene, its meshes seen from straight above.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
using MatterHackers.Agg;
using MatterHackers.Agg.Image;
using MatterHackers.DataConverters3D;
using MatterHackers.VectorMath;
using Color = MatterHackers.Agg.Color;

namespace MatterHackers.MatterControl
{
    public class MeshContentProvider
    {
        /// <summary>
        /// Draws every mesh of the scene from above, fitted into width x height on a transparent
        /// ground, each in its material's colour (objects without one take material 0), faces lit
        /// by how straight up they look. An empty scene gives null.
        /// </summary>
        public ImageBuffer GetThumbnail(InteractiveScene scene, string name, int width, int height, Dictionary<int, Color> materialColors)
        {
            var triangles = new List<(Vector3 a, Vector3 b, Vector3 c, Color color)>();
            foreach (var item in scene.Children.SelectMany(child => child.VisibleMeshes()))
            {
                var matrix = item.WorldMatrix();
                var material = Math.Max(0, item.WorldMaterialIndex());
                var color = materialColors != null && materialColors.TryGetValue(material, out var c) ? c : new Color(128, 128, 128);
                for (int i = 0; i < item.Mesh.Faces.Count; i++)
                {
                    triangles.Add((Vector3.Transform(item.Mesh[i, 0], matrix), Vector3.Transform(item.Mesh[i, 1], matrix),
                        Vector3.Transform(item.Mesh[i, 2], matrix), color));
                }
            }
            if (triangles.Count == 0) return null;

            var points = triangles.SelectMany(t => new[] { t.a, t.b, t.c }).ToList();
            double minX = points.Min(p => p.X), maxX = points.Max(p => p.X), minY = points.Min(p => p.Y), maxY = points.Max(p => p.Y);
            double scale = 0.9 * Math.Min(width / Math.Max(maxX - minX, 1e-6), height / Math.Max(maxY - minY, 1e-6));
            PointF ToPixel(Vector3 p) => new PointF(
                (float)(width / 2.0 + (p.X - (minX + maxX) / 2) * scale),
                (float)(height / 2.0 - (p.Y - (minY + maxY) / 2) * scale));

            using (var bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb))
            {
                using (var graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(System.Drawing.Color.Transparent);
                    // Lowest faces first, so what is on top covers them.
                    foreach (var t in triangles.OrderBy(t => Math.Max(t.a.Z, Math.Max(t.b.Z, t.c.Z))))
                    {
                        var normal = Vector3.Cross(t.b - t.a, t.c - t.a);
                        if (normal.Length == 0 || normal.Z < 0) continue;
                        var light = 0.4 + 0.6 * normal.Z / normal.Length;
                        var shade = System.Drawing.Color.FromArgb(255, (int)(t.color.Red0To255 * light), (int)(t.color.Green0To255 * light), (int)(t.color.Blue0To255 * light));
                        using (var brush = new SolidBrush(shade))
                        {
                            graphics.FillPolygon(brush, new[] { ToPixel(t.a), ToPixel(t.b), ToPixel(t.c) });
                        }
                    }
                }
                var image = new ImageBuffer(width, height);
                var data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                for (int y = 0; y < height; y++)
                {
                    Marshal.Copy(data.Scan0 + y * data.Stride, image.Buffer, y * width * 4, width * 4);
                }
                bitmap.UnlockBits(data);
                return image;
            }
        }
    }
}
