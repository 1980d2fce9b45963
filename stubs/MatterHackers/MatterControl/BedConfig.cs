// Stand-in for MatterHackers.MatterControl.BedConfig (outside library, not served by any registry):
// the plate's scene and its export to one STL file.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MatterHackers.DataConverters3D;
using MatterHackers.PolygonMesh;
using MatterHackers.VectorMath;

namespace MatterHackers.MatterControl
{
    public class BedConfig
    {
        public InteractiveScene Scene { get; } = new InteractiveScene();

        /// <summary>
        /// Writes every mesh on the plate, placed where it is in the scene, into one binary STL file.
        /// An empty plate writes nothing and returns an error.
        /// </summary>
        public Task<List<ValidationError>> ExportToStl(string outputPath)
        {
            return Task.Run(() =>
            {
                var errors = new List<ValidationError>();
                var meshes = Scene.Children.SelectMany(child => child.VisibleMeshes()).ToList();
                if (meshes.Count == 0)
                {
                    errors.Add(new ValidationError("Nothing to export"));
                    return errors;
                }

                var merged = new Mesh();
                foreach (var item in meshes)
                {
                    var matrix = item.WorldMatrix();
                    for (int i = 0; i < item.Mesh.Faces.Count; i++)
                    {
                        merged.AddFace(
                            Vector3.Transform(item.Mesh[i, 0], matrix),
                            Vector3.Transform(item.Mesh[i, 1], matrix),
                            Vector3.Transform(item.Mesh[i, 2], matrix));
                    }
                }
                StlProcessing.Save(merged, Matrix4X4.Identity, outputPath);
                return errors;
            });
        }
    }

    public class ValidationError
    {
        public ValidationError(string error)
        {
            Error = error;
        }

        public string Error { get; }
    }
}
