using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MatterHackers.DataConverters3D;
using MatterHackers.MatterControl;
using MatterHackers.PolygonMesh;
using MatterHackers.VectorMath;
using Belraren.view;

namespace Belraren.OpenGL
{
    /// <summary>
    /// The plate behind the 3D view: its scene, the printer it is for, how it is drawn, and the
    /// operations on many objects at once (load, arrange, split, merge).
    /// </summary>
    public class MeshViewHelper
    {
        /// <summary>
        /// Gap in mm between objects that are put side by side.
        /// </summary>
        public const double Spacing = 5;

        private RenderTypes renderType = RenderTypes.Shaded;

        public MeshViewHelper()
        {
            SceneContext = new BedConfig();
            Printer = new PrinterConfig(() => Main.printerSettingHelper?.CurrentPrinterSettings);
            MaterialRenderColors = new RenderColors();
            MaterialRenderColors.ReadMaterialColors();
        }

        public BedConfig SceneContext { get; }

        /// <summary>
        /// The chosen printer; its settings follow the printer choice.
        /// </summary>
        public PrinterConfig Printer { get; }

        /// <summary>
        /// Whether composition_support.stl in the work folder holds support meshes to slice.
        /// </summary>
        public bool HasExportedSupportFile { get; set; }

        public RenderColors MaterialRenderColors { get; }

        public ObjectSplitStyle SplitStyle { get; set; }

        public event EventHandler RenderTypeChanged;

        /// <summary>
        /// Raised when the scene's objects have been put in another order.
        /// </summary>
        public event EventHandler SceneChildrenSorted;

        public RenderTypes RenderType
        {
            get { return renderType; }
            set
            {
                renderType = value;
                RenderTypeChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private InteractiveScene Scene => SceneContext.Scene;

        /// <summary>
        /// The middle of the chosen printer's bed (its printerCenter) in scene coordinates.
        /// </summary>
        public Vector3 BedCenter
        {
            get
            {
                var center = Main.wiiMachine.CurrentPrinter.PrinterCenter;
                return new Vector3(center.X, center.Y, 0);
            }
        }

        public Vector3 BedSize => Main.wiiMachine.CurrentPrinter.Size;

        /// <summary>
        /// Reads an STL file onto the plate: centred on the bed, or to the right of the objects
        /// there when it would overlap them, resting on the bed. It becomes the selection.
        /// </summary>
        public IObject3D AddModel(string file)
        {
            var item = new Object3D
            {
                Name = Path.GetFileName(file),
                Mesh = StlProcessing.Load(file),
                MeshPath = file,
                OutputExtension = Path.GetExtension(file).ToLower(),
                MaterialIndex = MaterialRenderColors.RightExtruder,
            };
            var bounds = item.GetAxisAlignedBoundingBox(Matrix4X4.Identity);
            var offset = BedCenter - bounds.Center;
            offset.Z = -bounds.MinXYZ.Z;

            var others = AxisAlignedBoundingBox.Empty();
            foreach (var child in Scene.Children)
            {
                others.ExpandToInclude(child.GetAxisAlignedBoundingBox(Matrix4X4.Identity));
            }
            if (!others.IsEmpty
                && bounds.MinXYZ.X + offset.X < others.MaxXYZ.X && bounds.MaxXYZ.X + offset.X > others.MinXYZ.X
                && bounds.MinXYZ.Y + offset.Y < others.MaxXYZ.Y && bounds.MaxXYZ.Y + offset.Y > others.MinXYZ.Y)
            {
                offset.X = others.MaxXYZ.X + Spacing - bounds.MinXYZ.X;
            }

            item.Matrix = Matrix4X4.CreateTranslation(offset);
            Scene.Children.Add(item);
            Scene.SelectedItem = item;
            return item;
        }

        /// <summary>
        /// Lays every object on the bed in rows, the tallest (in Y) first, Spacing apart; the
        /// whole block is centred on the bed.
        /// </summary>
        public void ArrangeAllPartsAsync()
        {
            var items = Scene.Children
                .Select(item => (item, bounds: item.GetAxisAlignedBoundingBox(Matrix4X4.Identity)))
                .OrderByDescending(entry => entry.bounds.YSize)
                .ToList();
            if (items.Count == 0)
            {
                return;
            }

            var corners = new List<Vector3>();
            double x = 0, y = 0, rowHeight = 0, width = 0;
            foreach (var (item, bounds) in items)
            {
                if (x > 0 && x + bounds.XSize > BedSize.X)
                {
                    y += rowHeight + Spacing;
                    x = 0;
                    rowHeight = 0;
                }
                corners.Add(new Vector3(x, y, 0));
                x += bounds.XSize + Spacing;
                width = Math.Max(width, x - Spacing);
                rowHeight = Math.Max(rowHeight, bounds.YSize);
            }

            var start = BedCenter - new Vector3(width / 2, (y + rowHeight) / 2, 0);
            for (int i = 0; i < items.Count; i++)
            {
                var (item, bounds) = items[i];
                var offset = start + corners[i] - bounds.MinXYZ;
                item.Matrix *= Matrix4X4.CreateTranslation(offset.X, offset.Y, -bounds.MinXYZ.Z);
            }

            var order = items.Select(entry => entry.item).ToList();
            Scene.Children.Sort((a, b) => order.IndexOf(a).CompareTo(order.IndexOf(b)));
            SceneChildrenSorted?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Replaces the selected group by one object holding all its meshes.
        /// </summary>
        public void MergeSelectionObject()
        {
            var selected = Scene.SelectedItem;
            if (selected == null || !selected.Children.Any())
            {
                return;
            }

            var mesh = new Mesh();
            foreach (var item in selected.VisibleMeshes())
            {
                var matrix = item == selected ? Matrix4X4.Identity : item.WorldMatrix(selected);
                for (int i = 0; i < item.Mesh.Faces.Count; i++)
                {
                    mesh.AddFace(Vector3.Transform(item.Mesh[i, 0], matrix), Vector3.Transform(item.Mesh[i, 1], matrix), Vector3.Transform(item.Mesh[i, 2], matrix));
                }
            }

            var merged = new Object3D
            {
                Name = selected.Name,
                Mesh = mesh,
                Matrix = selected.Matrix,
                MaterialIndex = selected.WorldMaterialIndex(),
                MeshPath = SaveAsset(mesh),
                OutputExtension = ".stl",
                Parent = selected.Parent,
            };
            Replace(selected, merged);
        }

        /// <summary>
        /// Splits the selected object's mesh into its separate (not touching) parts, which become
        /// the children of a group in its place. With SingleMaterial the parts print with the
        /// object's material; with Alternation they go to the right and left extruder in turn.
        /// </summary>
        public async Task SplitSelectedObjectAsync(CancellationToken cancellationToken, Action<double, string> reporter)
        {
            var selected = Scene.SelectedItem;
            if (selected?.Mesh == null)
            {
                return;
            }

            var style = SplitStyle;
            var parts = await Task.Run(() =>
            {
                var meshes = SplitIntoParts(selected.Mesh);
                var files = new List<string>();
                for (int i = 0; i < meshes.Count && meshes.Count > 1; i++)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    reporter?.Invoke((double)i / meshes.Count, "Splitting ");
                    files.Add(SaveAsset(meshes[i]));
                }
                reporter?.Invoke(1, "");
                return meshes.Zip(files, (mesh, file) => (mesh, file)).ToList();
            }, cancellationToken);

            if (parts.Count < 2)
            {
                return;
            }

            var group = new Object3D
            {
                Name = selected.Name,
                Matrix = selected.Matrix,
                MaterialIndex = style == ObjectSplitStyle.Alternation ? -1 : selected.MaterialIndex,
                OutputExtension = selected.OutputExtension,
                Parent = selected.Parent,
                Expanded = true,
            };
            for (int i = 0; i < parts.Count; i++)
            {
                group.Children.Add(new Object3D
                {
                    Name = $"{selected.Name} {i + 1}",
                    Mesh = parts[i].mesh,
                    MeshPath = parts[i].file,
                    OutputExtension = ".stl",
                    Parent = group,
                    MaterialIndex = style == ObjectSplitStyle.Alternation
                        ? (i % 2 == 0 ? MaterialRenderColors.RightExtruder : MaterialRenderColors.LeftExtruder)
                        : -1,
                });
            }
            Replace(selected, group);
        }

        /// <summary>
        /// The mesh's parts: triangles that share a corner belong to the same part.
        /// </summary>
        public static List<Mesh> SplitIntoParts(Mesh mesh)
        {
            var root = Enumerable.Range(0, mesh.Vertices.Count).ToArray();
            int Find(int v)
            {
                while (root[v] != v)
                {
                    v = root[v] = root[root[v]];
                }
                return v;
            }

            foreach (var face in mesh.Faces)
            {
                root[Find(face.V1)] = Find(face.V0);
                root[Find(face.V2)] = Find(face.V0);
            }

            var parts = new Dictionary<int, Mesh>();
            for (int i = 0; i < mesh.Faces.Count; i++)
            {
                int part = Find(mesh.Faces[i].V0);
                if (!parts.TryGetValue(part, out var partMesh))
                {
                    parts[part] = partMesh = new Mesh();
                }
                partMesh.AddFace(mesh[i, 0], mesh[i, 1], mesh[i, 2]);
            }
            return parts.Values.ToList();
        }

        /// <summary>
        /// Writes a mesh the program made into the assets folder, for the slicer to read.
        /// </summary>
        private static string SaveAsset(Mesh mesh)
        {
            Directory.CreateDirectory(Object3D.AssetsPath);
            var file = Path.Combine(Object3D.AssetsPath, Guid.NewGuid().ToString("N") + ".stl");
            StlProcessing.Save(mesh, Matrix4X4.Identity, file);
            return file;
        }

        private void Replace(IObject3D oldItem, IObject3D newItem)
        {
            var list = oldItem.Parent?.Children ?? Scene.Children;
            list.Modify(items => items[items.IndexOf(oldItem)] = newItem);
            Scene.SelectedItem = newItem;
        }
    }
}
