using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Belraren.model;
using Belraren.OpenGL;
using MatterHackers.DataConverters3D;
using MatterHackers.PolygonMesh;
using MatterHackers.VectorMath;

namespace Belraren.view.utils
{
    /// <summary>
    /// Slicing the plate (Main.slicer): exports its objects by material into the work folder,
    /// starts CuraEngine through the settings form, and after the engine finished puts the preview
    /// block into the G-code and loads it into the editor.
    /// </summary>
    public class Slicer
    {
        public CuraEngine2 cura;

        private bool killed;

        public string CompositionFile => Path.Combine(Main.globalSettings.Workdir, "composition.stl");
        public string CompositionDualFile => Path.Combine(Main.globalSettings.Workdir, "compositionDual.stl");

        /// <summary>
        /// Each mesh goes by its own material: those on the second (1) to compositionDual.stl when
        /// the machine has two extruders, all others to composition.stl; a file without meshes is
        /// not written. Returns false when nothing was started.
        /// </summary>
        public bool Slice()
        {
            var scene = Main.main.threeDControl.meshViewHelper.SceneContext.Scene;
            if (!scene.Children.Any())
            {
                Main.main.toolWorkStatus.Text = Trans.T("Nothing to slice: the plate is empty.");
                return false;
            }
            var dual = Main.wiiMachine.CurrentPrinter.ExtruderCount > 1;
            var meshes = scene.Children.SelectMany(o => o.VisibleMeshes()).ToList();
            var first = meshes.Where(o => !dual || o.WorldMaterialIndex() != 1).ToList();
            var second = meshes.Where(o => dual && o.WorldMaterialIndex() == 1).ToList();
            if (File.Exists(CompositionFile)) File.Delete(CompositionFile);
            if (File.Exists(CompositionDualFile)) File.Delete(CompositionDualFile);
            if (first.Any()) Export(first, CompositionFile);
            if (second.Any()) Export(second, CompositionDualFile);

            killed = false;
            Main.main.EnableSlcingControl(false);
            var started = cura.Slice(CompositionFile, second.Any() ? CompositionDualFile : null, null, null);
            if (!started)
            {
                Main.main.EnableSlcingControl(true);
            }
            return started;
        }

        public void Kill()
        {
            killed = true;
            cura.KillSlice();
            Main.main.toolProgress.Value = 0;
        }

        private static void Export(IEnumerable<IObject3D> meshes, string file)
        {
            var merged = new Mesh();
            foreach (var item in meshes)
            {
                var matrix = item.WorldMatrix();
                for (int i = 0; i < item.Mesh.Faces.Count; i++)
                {
                    merged.AddFace(Vector3.Transform(item.Mesh[i, 0], matrix), Vector3.Transform(item.Mesh[i, 1], matrix),
                        Vector3.Transform(item.Mesh[i, 2], matrix));
                }
            }
            StlProcessing.Save(merged, Matrix4X4.Identity, file);
        }

        /// <summary>
        /// Runs when the engine has ended. A slice that was killed or wrote no G-code loads nothing.
        /// With a visible thumbnail for the machine the preview block goes in front of the G-code; it is
        /// drawn on the UI thread, which owns the scene and GDI+.
        /// </summary>
        public void Postprocess(string gcodeFile)
        {
            if (killed || !File.Exists(gcodeFile))
            {
                Main.InvokeUI(() =>
                {
                    Main.main.EnableSlcingControl(true);
                    Main.main.toolProgress.Value = 0;
                    if (!killed) Main.main.toolWorkStatus.Text = Trans.T("Slicing failed, see the log.");
                }, false);
                return;
            }
            Main.InvokeUI(() =>
            {
                var thumbnail = Main.wiiMachine.CurrentPrinter.Thumbnail;
                if (thumbnail != null && thumbnail.Visible)
                {
                    var helper = Main.main.threeDControl.meshViewHelper;
                    var colors = new Dictionary<int, MatterHackers.Agg.Color>
                    {
                        [0] = helper.MaterialRenderColors.GetMaterialColor(0),
                        [1] = helper.MaterialRenderColors.GetMaterialColor(1),
                    };
                    var background = string.IsNullOrEmpty(thumbnail.BackgroundColor)
                        ? (System.Drawing.Color?)null : System.Drawing.ColorTranslator.FromHtml(thumbnail.BackgroundColor);
                    var builder = new StringBuilder();
                    new Thumbnail().AddSceneThumbnailHexString(helper.SceneContext.Scene, builder, thumbnail.Size, thumbnail.RotateAngle,
                        thumbnail.Type, colors, background);
                    builder.Append(File.ReadAllText(gcodeFile));
                    File.WriteAllText(gcodeFile, builder.ToString());
                }
                cura.LoadGcodeFileToScene();
                SlicingInfo.Stop();
                var info = cura.InfoFromSlicer;
                if (info?.PrintTime != null)
                {
                    Main.main.toolWorkStatus.Text = Trans.T("Print time") + ": " + info.PrintTime
                        + (info.FilamentUsed != null ? ", " + Trans.T("Filament") + ": " + info.FilamentUsed : "");
                }
                Main.main.EnableSlcingControl(true);
            }, false);
        }
    }
}
