// Stand-in for MatterHackers.PolygonMesh (outside library, not served by any registry): a triangle
// mesh whose corners share vertices, with only the members the program calls.
using System.Collections;
using System.Collections.Generic;
using MatterHackers.VectorMath;

namespace MatterHackers.PolygonMesh
{
    public class Vertex
    {
        public Vector3 Position { get; set; }
    }

    /// <summary>
    /// The vertices of a mesh (the name is spelled as the program spells it).
    /// </summary>
    public class VertexCollecton : IEnumerable<Vertex>
    {
        private readonly List<Vertex> vertices = new List<Vertex>();

        public int Count => vertices.Count;

        public Vertex this[int index] => vertices[index];

        public void Add(Vertex vertex)
        {
            vertices.Add(vertex);
        }

        public IEnumerator<Vertex> GetEnumerator() => vertices.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => vertices.GetEnumerator();
    }

    /// <summary>
    /// A triangle: three indices into the mesh's vertices, counter-clockwise seen from outside.
    /// </summary>
    public struct Face
    {
        public int V0, V1, V2;

        public Face(int v0, int v1, int v2)
        {
            V0 = v0;
            V1 = v1;
            V2 = v2;
        }
    }

    public class Mesh
    {
        private readonly Dictionary<Vector3, int> indexOfPosition = new Dictionary<Vector3, int>();

        public VertexCollecton Vertices { get; } = new VertexCollecton();

        public List<Face> Faces { get; } = new List<Face>();

        /// <summary>
        /// Returns the index of the vertex at position, adding it when no vertex is there yet.
        /// </summary>
        public int AddVertex(Vector3 position)
        {
            if (!indexOfPosition.TryGetValue(position, out int index))
            {
                index = Vertices.Count;
                Vertices.Add(new Vertex { Position = position });
                indexOfPosition[position] = index;
            }
            return index;
        }

        /// <summary>
        /// Adds a triangle; one whose corners fall together (no area) is dropped.
        /// </summary>
        public void AddFace(Vector3 a, Vector3 b, Vector3 c)
        {
            int i0 = AddVertex(a), i1 = AddVertex(b), i2 = AddVertex(c);
            if (i0 != i1 && i1 != i2 && i0 != i2)
            {
                Faces.Add(new Face(i0, i1, i2));
            }
        }

        public Vector3 this[int faceIndex, int corner]
        {
            get
            {
                var face = Faces[faceIndex];
                return Vertices[corner == 0 ? face.V0 : corner == 1 ? face.V1 : face.V2].Position;
            }
        }

        public AxisAlignedBoundingBox GetAxisAlignedBoundingBox(Matrix4X4 matrix)
        {
            var bounds = AxisAlignedBoundingBox.Empty();
            foreach (var vertex in Vertices)
            {
                bounds.ExpandToInclude(Vector3.Transform(vertex.Position, matrix));
            }
            return bounds;
        }
    }
}
