// Stand-in for MatterHackers.PolygonMesh.MeshConvexHull (outside library, not served by any
// registry): the 3D convex hull of a mesh's vertices, built incrementally.
using System;
using System.Collections.Generic;
using System.Linq;
using MatterHackers.VectorMath;

namespace MatterHackers.PolygonMesh
{
    public static class MeshConvexHull
    {
        /// <summary>
        /// The smallest convex mesh holding every vertex of mesh. Its vertices are the hull's
        /// corners only. Fewer than four points not all in one plane give a mesh with those points
        /// and no faces; a null mesh gives an empty one.
        /// </summary>
        public static Mesh GetConvexHull(this Mesh mesh, bool generateAsync)
        {
            var hull = new Mesh();
            if (mesh == null)
            {
                return hull;
            }

            var points = mesh.Vertices.Select(v => v.Position).Distinct().ToList();
            var bounds = mesh.GetAxisAlignedBoundingBox(Matrix4X4.Identity);
            double epsilon = 1e-9 * Math.Max(1, bounds.Size.Length);

            var faces = StartingTetrahedron(points, epsilon);
            if (faces == null)
            {
                foreach (var point in points)
                {
                    hull.AddVertex(point);
                }
                return hull;
            }

            for (int i = 0; i < points.Count; i++)
            {
                var point = points[i];
                var visible = faces.Where(f => Above(points, f, point) > epsilon).ToList();
                if (visible.Count == 0)
                {
                    continue;
                }

                // The horizon: edges of visible faces whose reverse edge is not visible.
                var visibleEdges = new HashSet<(int, int)>();
                foreach (var f in visible)
                {
                    visibleEdges.Add((f.V0, f.V1));
                    visibleEdges.Add((f.V1, f.V2));
                    visibleEdges.Add((f.V2, f.V0));
                }
                faces.RemoveAll(f => visible.Contains(f));
                foreach (var edge in visibleEdges)
                {
                    if (!visibleEdges.Contains((edge.Item2, edge.Item1)))
                    {
                        faces.Add(new Face(edge.Item1, edge.Item2, i));
                    }
                }
            }

            foreach (var f in faces)
            {
                hull.AddFace(points[f.V0], points[f.V1], points[f.V2]);
            }
            return hull;
        }

        private static double Above(List<Vector3> points, Face f, Vector3 point)
        {
            var normal = Vector3.Cross(points[f.V1] - points[f.V0], points[f.V2] - points[f.V0]);
            double length = normal.Length;
            return length == 0 ? 0 : Vector3.Dot(normal, point - points[f.V0]) / length;
        }

        /// <summary>
        /// Four points spanning a solid, as four outward-facing triangles; null when all points lie
        /// in one plane.
        /// </summary>
        private static List<Face> StartingTetrahedron(List<Vector3> points, double epsilon)
        {
            if (points.Count < 4)
            {
                return null;
            }

            int a = 0;
            int b = Enumerable.Range(0, points.Count).OrderByDescending(i => (points[i] - points[a]).Length).First();
            var ab = points[b] - points[a];
            if (ab.Length <= epsilon)
            {
                return null;
            }
            int c = Enumerable.Range(0, points.Count).OrderByDescending(i => Vector3.Cross(ab, points[i] - points[a]).Length).First();
            var normal = Vector3.Cross(ab, points[c] - points[a]);
            if (normal.Length <= epsilon * ab.Length)
            {
                return null;
            }
            int d = Enumerable.Range(0, points.Count).OrderByDescending(i => Math.Abs(Vector3.Dot(normal, points[i] - points[a]))).First();
            double side = Vector3.Dot(normal, points[d] - points[a]) / normal.Length;
            if (Math.Abs(side) <= epsilon)
            {
                return null;
            }
            if (side > 0)
            {
                // d is above abc, so abc must face the other way.
                (b, c) = (c, b);
            }
            return new List<Face>
            {
                new Face(a, b, c),
                new Face(a, d, b),
                new Face(b, d, c),
                new Face(c, d, a),
            };
        }
    }
}
