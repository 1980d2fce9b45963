/*
 * Rotates a 3D object so that a flat side of its convex hull faces down, then sets it on the bed.
 * Flat works in two passes. First it finds the lowest hull vertex and, from it, the edge of at
 * least 5 units that rises least; it turns the object about Z and tilts it about Y to level that
 * edge. Then it repeats the search over all visible meshes and tilts about X. Each rotation is
 * about the object's center, fetched again before every turn, and FlatY follows the same scheme
 * with Y as the downward axis.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MatterHackers.PolygonMesh;
using MatterHackers.VectorMath;
using MatterHackers.MatterControl.DesignTools.Operations;

using OpenTK.Graphics.OpenGL;
using MatterHackers.Agg;
using MatterHackers.Agg.Image;
using MatterHackers.DataConverters3D;
using MatterHackers.MatterControl;

using MatterHackers.MatterControl.PartPreviewWindow;

namespace Belraren.BelrarenHelper
{
    public static class ThreeDObjectExtension
    {
        /// <summary>
        /// PlaceOnBed is called only after the rotations, because they move the object's lowest
        /// point.
        /// </summary>
        public static void Flat(this InteractiveScene scene,IObject3D objectToLayFlatGroup)
        {
            Flat(objectToLayFlatGroup);
            PlatingHelper.PlaceOnBed(objectToLayFlatGroup);
        }

        private static void Flat(IObject3D objectToLayFlatGroup)
        {
            {
                // Maps each qualifying mesh's world-space hull vertices to their lowest vertex;
                // every key is a fresh collection, so each mesh gets its own entry.
                var meshsToLayFlat = new Dictionary<VertexCollecton, Vector3>();

                foreach(var item in objectToLayFlatGroup.VisibleMeshes())
                {
                    var newMeshConvexHull = MeshConvexHull.GetConvexHull(item.Mesh, false);
                    // A null hull, or one with fewer than three vertices, cannot define a face and
                    // is skipped.
                    if(newMeshConvexHull != null && newMeshConvexHull.Vertices.Count >= 3)
                    {
                        var hullVertices = GetTransformedVertices(item);
                        meshsToLayFlat[hullVertices] = GetMinZvertex(hullVertices);
                    }
                }
                // Ranks meshes by their lowest hull vertex; with no hull of three vertices there is
                // nothing to turn.
                var corner = meshsToLayFlat.OrderBy(o => o.Value.Z).FirstOrDefault();
                if (corner.Key == null)
                    return;
                var min = corner.Value;
                // minSine starts at 1, the largest possible sine, so any edge that is not straight
                // up can replace it; a perfectly vertical edge is never chosen.
                var minSine = 1.0;
                var flattestEdge = Vector3.Zero;
                foreach (var vertex in corner.Key)
                {
                    var edge = vertex.Position - min;

                    var edgeLength = Math.Sqrt((edge[0] * edge[0]) + (edge[1] * edge[1]) + (edge[2] * edge[2]));
                    // Edges shorter than 5 units are ignored so that tiny hull facets near the
                    // corner do not decide the orientation; an edge of exactly 5 is kept.
                    if (edgeLength < 5)
                        continue;
                    // Sine of the edge's elevation is its rise over its length. Because min is
                    // this hull's lowest vertex, rises are not negative, and the smallest sine
                    // marks the flattest edge. Example: edge (3, 0, 4) has length 5 and sine 0.8.
                    var sine = edge[2] / edgeLength;
                    if (minSine > sine)
                    {
                        minSine = sine;
                        flattestEdge = edge;
                    }
                }

                // make corners point down the axis away from the corner with the lowest Z
                if (flattestEdge == Vector3.Zero)
                    return;
                // Turns about Z by minus the edge's heading in the XY plane, which cancels that
                // heading; for edge (0, 3, 4) the heading is π/2.
                var angle = -Math.Atan2(flattestEdge[1], flattestEdge[0]);
                objectToLayFlatGroup.Rotate(objectToLayFlatGroup.GetCenter(), Vector3.UnitZ, angle);

                // Tilts about Y by minus the edge's elevation, asin(minSine); a sine of 0.8 gives
                // about 0.927 radians. The center is fetched again because the first turn can move
                // it.
                angle = -Math.Asin(minSine);
                objectToLayFlatGroup.Rotate(objectToLayFlatGroup.GetCenter(), Vector3.UnitY, angle);

                // The second pass gathers the hull vertices of every visible mesh after both
                // turns, not only those of the corner mesh.
                var transformedVertices = new VertexCollecton();
                foreach (var vertex in objectToLayFlatGroup.VisibleMeshes().SelectMany(item => GetTransformedVertices(item)))
                {
                    transformedVertices.Add(vertex);
                }
                min = GetMinZvertex(transformedVertices);

                minSine = 1.0;
                flattestEdge = Vector3.Zero;
                foreach (var vertex in transformedVertices)
                {
                    var edge = vertex.Position - min;

                    // Only the Y and Z parts count toward this length, so the sine measures the
                    // edge's slope as seen looking along X, which is the slope the final turn
                    // about X acts on.
                    var edgeLength = Math.Sqrt((edge[1] * edge[1])
                        + (edge[2] * edge[2]));
                    if (edgeLength < 5)
                        continue;
                    var sine = edge[2] / edgeLength;
                    if (minSine > sine)
                    {
                        minSine = sine;
                        flattestEdge = edge;
                    }
                }

                // make corners point down the axis away from the corner with the lowest Z
                if (flattestEdge == Vector3.Zero)
                    return;

                // The sign of the angle follows the edge's Y direction, so the same size of tilt
                // is applied toward whichever side the edge lies on.
                if (flattestEdge[1] < 0)
                    angle = -Math.Asin(minSine);
                else
                    angle = Math.Asin(minSine);
                objectToLayFlatGroup.Rotate(objectToLayFlatGroup.GetCenter(), Vector3.UnitX, angle);
            }
        }

        /// <summary>
        /// Applies the same two-pass leveling with Y as the downward axis, using only the object's
        /// own mesh hull. It turns about Y by the edge's heading in XZ, tilts about Z, and then
        /// tilts about X by a slope measured in the YZ plane. Before each later turn, the center is
        /// passed through the world matrix.
        /// </summary>
        private static void FlatY(IObject3D objectToLayFlatGroup)
        {
            var transformedVertices = GetTransformedVertices(objectToLayFlatGroup);
            var min = GetMinYvertex(transformedVertices);

            var minSine = 1.0;
            var flattestEdge = Vector3.Zero;
            foreach (var vertex in transformedVertices)
            {
                var edge = vertex.Position - min;

                var edgeLength = Math.Sqrt((edge[0] * edge[0]) + (edge[1] * edge[1]) + (edge[2] * edge[2]));
                if (edgeLength < 5)
                    continue;
                var sine = edge[1] / edgeLength;
                if (minSine > sine)
                {
                    minSine = sine;
                    flattestEdge = edge;
                }
            }

            // make corners point down the axis away from the corner with the lowest Z
            if (flattestEdge == Vector3.Zero)
                return;

            var angle = -Math.Atan2(flattestEdge[2], flattestEdge[0]);
            var center = objectToLayFlatGroup.GetCenter();
            objectToLayFlatGroup.Rotate(center, Vector3.UnitY, angle);

            angle = -Math.Asin(minSine);
            center = Vector3.Transform(center, objectToLayFlatGroup.WorldMatrix());
            objectToLayFlatGroup.Rotate(center, Vector3.UnitZ, angle);

            transformedVertices = GetTransformedVertices(objectToLayFlatGroup);
            min = GetMinYvertex(transformedVertices);

            minSine = 1.0;
            flattestEdge = Vector3.Zero;
            foreach (var vertex in transformedVertices)
            {
                var edge = vertex.Position - min;

                var edgeLength = Math.Sqrt((edge[1] * edge[1])
                    + (edge[2] * edge[2]));
                if (edgeLength < 5)
                    continue;
                var sine = edge[1] / edgeLength;
                if (minSine > sine)
                {
                    minSine = sine;
                    flattestEdge = edge;
                }
            }

            // make corners point down the axis away from the corner with the lowest Z
            if (flattestEdge == Vector3.Zero)
                return;

            if (flattestEdge[2] < 0)
                angle = -Math.Asin(minSine);
            else
                angle = Math.Asin(minSine);
            center = Vector3.Transform(center, objectToLayFlatGroup.WorldMatrix());
            objectToLayFlatGroup.Rotate(center, Vector3.UnitX, angle);
        }

        /// <summary>
        /// Returns the first vertex with the smallest Z, since a tie does not replace it; an empty
        /// collection yields the origin.
        /// </summary>
        public static Vector3 GetMinZvertex(VertexCollecton transformedVertexes)
        {
            var z = double.MaxValue;
            var minvertex = new Vector3(0, 0, 0);
            foreach (var vector in transformedVertexes)
            {
                if (z > vector.Position.Z)
                {
                    z = vector.Position.Z;
                    minvertex = vector.Position;
                }
            }
            return minvertex;
        }

        /// <summary>
        /// Y counterpart of GetMinZvertex, with the same rules for ties and for an empty
        /// collection.
        /// </summary>
        public static Vector3 GetMinYvertex(VertexCollecton transformedVertexes)
        {
            var y = double.MaxValue;
            var minvertex = new Vector3(0, 0, 0);
            foreach (var vector in transformedVertexes)
            {
                if (y > vector.Position.Y)
                {
                    y = vector.Position.Y;
                    minvertex = vector.Position;
                }
            }
            return minvertex;
        }

        /// <summary>
        /// Builds new Vertex objects that hold only the transformed positions; this loop leaves the
        /// input collection unchanged.
        /// </summary>
        public static VertexCollecton GetTransformedVertices(VertexCollecton Vertices, Matrix3X3 m)
        {
            var transformedVertices = new VertexCollecton();

            foreach (var vertex in Vertices)
            {
                var ver = new Vertex()
                {
                    Position = Vector3.Transform(vertex.Position, m)
                };
                transformedVertices.Add(ver);
            }
            return transformedVertices;
        }

        /// <summary>
        /// Builds the world-space convex hull of the object's own Mesh. The hull is computed in
        /// mesh coordinates and then mapped through the world matrix, so callers compare positions
        /// as they sit in the scene.
        /// </summary>
        public static VertexCollecton GetTransformedVertices(IObject3D object3D)
        {
            var transformedVertices = new VertexCollecton();
            var matrix = object3D.WorldMatrix();
            var convexHull = MeshConvexHull.GetConvexHull(object3D.Mesh, false);
            foreach (var ver in convexHull.Vertices)
            {
                var temp = new Vertex()
                {
                    Position = Vector3.Transform(ver.Position, matrix)
                };
                transformedVertices.Add(temp);

            }
            return transformedVertices;
        }
    }
}
