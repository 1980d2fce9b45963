// Stand-in for MatterHackers.DataConverters3D.Object3D and SelectionGroupObject3D (outside library,
// not served by any registry).
using System;
using System.IO;
using MatterHackers.PolygonMesh;
using MatterHackers.VectorMath;

namespace MatterHackers.DataConverters3D
{
    public class Object3D : IObject3D
    {
        /// <summary>
        /// Folder for mesh files the program makes itself (split parts); MeshPath may be relative to it.
        /// </summary>
        public static string AssetsPath { get; set; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MatterHackers", "Assets");

        public string Name { get; set; }

        public Mesh Mesh { get; set; }

        public Matrix4X4 Matrix { get; set; } = Matrix4X4.Identity;

        public int MaterialIndex { get; set; } = -1;

        public PrintOutputTypes OutputType { get; set; }

        public IObject3D Parent { get; set; }

        public SafeList<IObject3D> Children { get; } = new SafeList<IObject3D>();

        public string MeshPath { get; set; }

        public string OutputExtension { get; set; }

        /// <summary>
        /// Whether the object's node is open in a tree view.
        /// </summary>
        public bool Expanded { get; set; }

        public AxisAlignedBoundingBox GetAxisAlignedBoundingBox(Matrix4X4 matrix)
        {
            var placed = Matrix * matrix;
            var bounds = Mesh?.GetAxisAlignedBoundingBox(placed) ?? AxisAlignedBoundingBox.Empty();
            foreach (var child in Children)
            {
                bounds.ExpandToInclude(child.GetAxisAlignedBoundingBox(placed));
            }
            return bounds;
        }

        public Matrix4X4 WorldMatrix(IObject3D rootOverride = null)
        {
            var matrix = Matrix;
            for (var parent = Parent; parent != null && parent != rootOverride; parent = parent.Parent)
            {
                matrix *= parent.Matrix;
            }
            return matrix;
        }

        public int WorldMaterialIndex(IObject3D rootOverride = null)
        {
            IObject3D item = this;
            while (item != null && item != rootOverride)
            {
                if (item.MaterialIndex != -1)
                {
                    return item.MaterialIndex;
                }
                item = item.Parent;
            }
            return -1;
        }
    }

    /// <summary>
    /// A group that holds several selected objects.
    /// </summary>
    public class SelectionGroupObject3D : Object3D
    {
    }
}
