// Stand-in for MatterHackers.DataConverters3D (outside library, not served by any registry): the
// objects of a 3D scene, with only the members the program calls.
using MatterHackers.PolygonMesh;
using MatterHackers.VectorMath;

namespace MatterHackers.DataConverters3D
{
    public enum PrintOutputTypes
    {
        Default,
        Support
    }

    public interface IObject3D
    {
        string Name { get; }

        Mesh Mesh { get; }

        /// <summary>
        /// Places the object in its parent (or in the scene when it has none).
        /// </summary>
        Matrix4X4 Matrix { get; set; }

        /// <summary>
        /// The extruder the object prints with; -1 takes the parent's.
        /// </summary>
        int MaterialIndex { get; set; }

        PrintOutputTypes OutputType { get; }

        IObject3D Parent { get; }

        SafeList<IObject3D> Children { get; }

        /// <summary>
        /// The file the mesh was read from.
        /// </summary>
        string MeshPath { get; }

        /// <summary>
        /// The file type the object came from, as ".stl".
        /// </summary>
        string OutputExtension { get; }

        /// <summary>
        /// The box around the object and its children, each placed by its own matrix and then by
        /// matrix.
        /// </summary>
        AxisAlignedBoundingBox GetAxisAlignedBoundingBox(Matrix4X4 matrix);

        /// <summary>
        /// The object's matrix followed by those of its parents, up to (not including) rootOverride.
        /// </summary>
        Matrix4X4 WorldMatrix(IObject3D rootOverride = null);

        /// <summary>
        /// The first material index other than -1 on the way from the object up to rootOverride;
        /// -1 when there is none.
        /// </summary>
        int WorldMaterialIndex(IObject3D rootOverride = null);
    }
}
