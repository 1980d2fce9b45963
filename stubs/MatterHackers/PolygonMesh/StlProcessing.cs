// Stand-in for the STL reader and writer of MatterHackers.PolygonMesh (outside library, not served
// by any registry): reads binary and ASCII STL, writes binary STL.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using MatterHackers.VectorMath;

namespace MatterHackers.PolygonMesh
{
    public static class StlProcessing
    {
        public static Mesh Load(string fileName)
        {
            byte[] data = File.ReadAllBytes(fileName);
            bool binary = data.Length >= 84 && 84 + 50L * BitConverter.ToUInt32(data, 80) == data.Length;
            var mesh = binary ? ReadBinary(data) : ReadAscii(Encoding.ASCII.GetString(data));
            if (mesh.Faces.Count == 0)
            {
                throw new InvalidDataException("An STL file without facets");
            }
            return mesh;
        }

        private static Mesh ReadBinary(byte[] data)
        {
            var mesh = new Mesh();
            uint count = BitConverter.ToUInt32(data, 80);
            for (int i = 0; i < count; i++)
            {
                int offset = 84 + i * 50 + 12;
                mesh.AddFace(ReadVector(data, offset), ReadVector(data, offset + 12), ReadVector(data, offset + 24));
            }
            return mesh;
        }

        private static Vector3 ReadVector(byte[] data, int offset)
        {
            return new Vector3(BitConverter.ToSingle(data, offset), BitConverter.ToSingle(data, offset + 4), BitConverter.ToSingle(data, offset + 8));
        }

        private static Mesh ReadAscii(string text)
        {
            if (!text.TrimStart().StartsWith("solid", StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidDataException("Not an STL file");
            }
            var mesh = new Mesh();
            var corners = new Vector3[3];
            int corner = 0;
            foreach (var rawLine in text.Split('\n'))
            {
                var parts = rawLine.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 4 && parts[0] == "vertex")
                {
                    corners[corner++] = new Vector3(Parse(parts[1]), Parse(parts[2]), Parse(parts[3]));
                }
                else if (parts.Length > 0 && parts[0] == "endloop")
                {
                    if (corner == 3)
                    {
                        mesh.AddFace(corners[0], corners[1], corners[2]);
                    }
                    corner = 0;
                }
            }
            return mesh;
        }

        private static double Parse(string text) => double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);

        /// <summary>
        /// Writes the mesh's triangles, each moved by matrix, as a binary STL file.
        /// </summary>
        public static void Save(Mesh mesh, Matrix4X4 matrix, string fileName)
        {
            using (var writer = new BinaryWriter(File.Create(fileName)))
            {
                writer.Write(new byte[80]);
                writer.Write((uint)mesh.Faces.Count);
                for (int i = 0; i < mesh.Faces.Count; i++)
                {
                    var a = Vector3.Transform(mesh[i, 0], matrix);
                    var b = Vector3.Transform(mesh[i, 1], matrix);
                    var c = Vector3.Transform(mesh[i, 2], matrix);
                    var normal = Vector3.Cross(b - a, c - a);
                    double length = normal.Length;
                    WriteVector(writer, length > 0 ? normal / length : Vector3.Zero);
                    WriteVector(writer, a);
                    WriteVector(writer, b);
                    WriteVector(writer, c);
                    writer.Write((ushort)0);
                }
            }
        }

        private static void WriteVector(BinaryWriter writer, Vector3 vector)
        {
            writer.Write((float)vector.X);
            writer.Write((float)vector.Y);
            writer.Write((float)vector.Z);
        }
    }
}
