/*
 * Drives the whole plate window as a user would. STL files are written to a temp folder and loaded
 * into a shown Main, then edited by typing into the object editor's boxes, pressing its OK button
 * or clicking its tool strip; the message queue is pumped after each step so handlers run before
 * the checks. Controls are found by name through a recursive search of the editor, and results are
 * read back from the scene's bounding boxes, the tree view and the editor's own controls. Each
 * window test starts with Start, which sets up the environment and picks the printer that the
 * later steps depend on. A few tests read private fields by reflection or run a modal dialog from
 * a timer.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Belraren.OpenGL;
using Belraren.view;
using MatterHackers.DataConverters3D;
using MatterHackers.MatterControl;
using MatterHackers.PolygonMesh;
using MatterHackers.VectorMath;
using Xunit;

namespace Belraren.Tests
{
    /// <summary>
    /// The plate jobs: STL models in, edited through the object editor and the plate view's tools,
    /// and the plate out as STL.
    /// </summary>
    public class PlateTests
    {
        /// <summary>
        /// The 12 triangles of a box from min to min + size, outward facing.
        /// </summary>
        public static IEnumerable<Vector3[]> Box(Vector3 min, Vector3 size)
        {
            // Corner i takes size on X when bit 0 is set, on Y when bit 1 is set and on Z when bit
            // 2 is set. For example, i = 6 (bits 1 and 2) is (min.X, min.Y + size.Y, min.Z +
            // size.Z).
            var c = Enumerable.Range(0, 8).Select(i => new Vector3(min.X + (i & 1) * size.X, min.Y + ((i >> 1) & 1) * size.Y, min.Z + ((i >> 2) & 1) * size.Z)).ToArray();
            // Each quad lists one face's four corners in order around that face: Z min, Z max, Y
            // min, Y max, X min, X max. The order sets the winding; for the first quad, corners 0,
            // 2, 3 give a normal of (0, 0, -1), pointing out of the bottom.
            int[][] quads = { new[] { 0, 2, 3, 1 }, new[] { 4, 5, 7, 6 }, new[] { 0, 1, 5, 4 }, new[] { 2, 6, 7, 3 }, new[] { 0, 4, 6, 2 }, new[] { 1, 3, 7, 5 } };
            foreach (var q in quads)
            {
                // Each quad is split as a fan from its first corner, so both triangles keep the
                // quad's winding.
                yield return new[] { c[q[0]], c[q[1]], c[q[2]] };
                yield return new[] { c[q[0]], c[q[2]], c[q[3]] };
            }
        }

        /// <summary>
        /// Writes the triangles to a file of the given name in a shared temp folder, overwrites any
        /// earlier one and returns the full path. The optional matrix is applied to every vertex
        /// first, so a file can hold a model that is already tilted or moved.
        /// </summary>
        public static string WriteStl(string name, IEnumerable<Vector3[]> triangles, bool ascii = false, Matrix4X4? matrix = null)
        {
            var dir = Path.Combine(Path.GetTempPath(), "plate-tests");
            Directory.CreateDirectory(dir);
            var path = Path.Combine(dir, name);
            // Builds the list once so the binary branch can write the triangle count before the
            // triangles.
            var list = triangles.Select(t => t.Select(v => Vector3.Transform(v, matrix ?? Matrix4X4.Identity)).ToArray()).ToList();
            if (ascii)
            {
                var text = new StringBuilder("solid test\n");
                foreach (var t in list)
                {
                    // Normals are written as zero; the tests check only vertex positions.
                    text.Append("  facet normal 0 0 0\n    outer loop\n");
                    foreach (var v in t)
                    {
                        // InvariantCulture keeps the decimal point a dot on machines whose locale
                        // uses a comma.
                        text.Append(string.Format(CultureInfo.InvariantCulture, "      vertex {0} {1} {2}\n", v.X, v.Y, v.Z));
                    }
                    text.Append("    endloop\n  endfacet\n");
                }
                File.WriteAllText(path, text.Append("endsolid test\n").ToString());
                return path;
            }
            // Binary STL layout: an 80-byte header, a 32-bit triangle count, then 50 bytes per
            // triangle (12 bytes of normal, nine floats, a 16-bit attribute count). BinaryWriter
            // writes these little-endian.
            using (var w = new BinaryWriter(File.Create(path)))
            {
                var header = new byte[80];
                // The header starts with the word solid, as an ASCII file does, so loading this
                // file checks that the binary form is still recognised.
                Encoding.ASCII.GetBytes("solid but binary").CopyTo(header, 0);
                w.Write(header);
                w.Write((uint)list.Count);
                foreach (var t in list)
                {
                    // Writes a zero normal, three floats' worth of bytes.
                    w.Write(new byte[12]);
                    foreach (var v in t)
                    {
                        // Coordinates are narrowed to float, so binary files carry only single
                        // precision.
                        w.Write((float)v.X);
                        w.Write((float)v.Y);
                        w.Write((float)v.Z);
                    }
                    w.Write((ushort)0);
                }
            }
            return path;
        }

        /// <summary>
        /// Sets up the test environment, shows the window and picks the printer by its list text.
        /// DoEvents lets the printer change's handlers run before the test goes on. The caller owns
        /// the returned window and disposes it.
        /// </summary>
        private static Main Start(string printer = "Belraren One")
        {
            TestSetup.Init();
            var main = new Main();
            main.Show();
            main.comboPrinter.SelectedItem = printer;
            Application.DoEvents();
            return main;
        }

        /// <summary>
        /// The scene the editor acts on, reached through the 3D view.
        /// </summary>
        private static InteractiveScene Scene(Main main) => main.threeDControl.meshViewHelper.SceneContext.Scene;

        /// <summary>
        /// Searches depth-first by Name and type; on a ToolStrip it also checks the strip's own
        /// items by key, but not items inside drop-downs. Returns null when nothing matches, and
        /// callers use the result at once, so a wrong name shows up as a NullReferenceException.
        /// </summary>
        private static T Find<T>(Control root, string name) where T : class
        {
            if (root.Name == name && root is T found)
            {
                return found;
            }
            if (root is ToolStrip strip && strip.Items[name] is T item)
            {
                return item;
            }
            return root.Controls.Cast<Control>().Select(c => Find<T>(c, name)).FirstOrDefault(c => c != null);
        }

        /// <summary>
        /// Clicks a tool strip item of the editor, then pumps messages so the handler's effects are
        /// in place.
        /// </summary>
        private static void Click(Main main, string toolName)
        {
            Find<ToolStripItem>(main.objectEditor, toolName).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Fills every box before one press of OK, so the values are applied together as a single
        /// edit.
        /// </summary>
        private static void Type(Main main, params (string box, string text)[] entries)
        {
            foreach (var (box, text) in entries)
            {
                Find<TextBox>(main.objectEditor, box).Text = text;
            }
            Find<Button>(main.objectEditor, "buttonChangeOK").PerformClick();
            Application.DoEvents();
        }

        private static AxisAlignedBoundingBox Bounds(IObject3D item) => item.GetAxisAlignedBoundingBox(Matrix4X4.Identity);

        /// <summary>
        /// Compares to three decimal places, because values here pass through text boxes and file
        /// formats and are looser than the rule tests' six.
        /// </summary>
        private static void AssertVector(Vector3 expected, Vector3 actual)
        {
            for (int i = 0; i < 3; i++)
            {
                Assert.Equal(expected[i], actual[i], 3);
            }
        }

        [Fact]
        public void AddedStlFilesShowInTheTreeAndSelectingOneEnablesTheEditor()
        {
            // Writes one binary file and one ASCII file, so both readers are exercised.
            var binary = WriteStl("box.stl", Box(Vector3.Zero, new Vector3(30, 20, 10)));
            var ascii = WriteStl("cube.stl", Box(Vector3.Zero, new Vector3(10, 10, 10)), ascii: true);
            using (var main = Start())
            {
                var tree = Find<TreeView>(main.objectEditor, "treeViewObject3D");
                var groupBox = Find<GroupBox>(main.objectEditor, "groupBox1");
                // With nothing loaded or selected, the editor group is disabled.
                Assert.False(groupBox.Enabled);
                main.LoadFiles(new[] { binary, ascii });
                Application.DoEvents();

                // The last file in the list is the one recorded as last loaded.
                Assert.Equal(ascii, main.lastFileLoadedName);
                // Tree nodes are named after the files, in load order.
                Assert.Equal(new[] { "box.stl", "cube.stl" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                var cube = Scene(main).Children.Last();
                // The cube keeps its size of 10 on each axis through loading.
                AssertVector(new Vector3(10, 10, 10), Bounds(cube).Size);
                // The second model goes beside the first, on the bed.
                Assert.True(Bounds(cube).MinXYZ.X >= Bounds(Scene(main).Children.First()).MaxXYZ.X);
                Assert.Equal(0, Bounds(cube).MinXYZ.Z, 6);

                // Picking a tree node selects the matching scene object and fills the editor,
                // which shows the X size to two decimals.
                tree.SelectedNode = tree.Nodes[0];
                Application.DoEvents();
                Assert.Same(Scene(main).Children.First(), Scene(main).SelectedItem);
                Assert.True(groupBox.Enabled);
                Assert.Equal("box.stl", Find<Label>(main.objectEditor, "labelObjectName").Text);
                Assert.Equal("30.00", Find<TextBox>(main.objectEditor, "textScaleX").Text);

                // Clearing the selection in the scene, not in the tree, also disables the editor
                // and the centre tool.
                Scene(main).SelectedItem = null;
                Assert.False(groupBox.Enabled);
                Assert.False(Find<ToolStripItem>(main.objectEditor, "toolCenterObject").Enabled);
            }
        }

        [Fact]
        public void TypedMoveTurnAndSizeChangeTheBoundsAndUndoRestoresThem()
        {
            using (var main = Start())
            {
                main.LoadFiles(new[] { WriteStl("box.stl", Box(Vector3.Zero, new Vector3(30, 20, 10))) });
                // The newly loaded model is selected, so it is read straight from SelectedItem.
                var box = Scene(main).SelectedItem;
                var before = Bounds(box);

                // Aspect locked (the default): the size furthest from the current one sets all three.
                Type(main, ("textTransX", "10"), ("textTransZ", "5"), ("textRotZ", "90"), ("textScaleX", "60"), ("textScaleY", "20"), ("textScaleZ", "10"));
                var after = Bounds(box);
                AssertVector(new Vector3(40, 60, 20), after.Size);
                // Only X and Y of the centre are compared; Z is copied from before, because the
                // scaling moves the Z centre.
                AssertVector(before.Center + new Vector3(10, 0, 0), new Vector3(after.Center.X, after.Center.Y, before.Center.Z));
                // The bottom ends at the typed Z of 5, whatever the scaling does to the height.
                Assert.Equal(5, after.MinXYZ.Z, 6);
                // The rotation box reads 0 again after OK, so a typed turn is applied once rather
                // than kept as an angle.
                Assert.Equal("0", Find<TextBox>(main.objectEditor, "textRotZ").Text);

                // One Undo restores both corners, so the whole OK press is a single undo step;
                // Redo brings the new size back.
                main.threeDControl.Undo();
                AssertVector(before.MinXYZ, Bounds(box).MinXYZ);
                AssertVector(before.MaxXYZ, Bounds(box).MaxXYZ);
                main.threeDControl.Redo();
                AssertVector(after.Size, Bounds(box).Size);
            }
        }

        [Fact]
        public void EditsStayOnTheSelectedObjectWhenTheTreeIsRebuilt()
        {
            var file = WriteStl("cube.stl", Box(Vector3.Zero, new Vector3(10, 10, 10)));
            using (var main = Start())
            {
                // Loading the same file three times gives three objects; only the middle one is
                // edited.
                main.LoadFiles(new[] { file, file, file });
                var objects = Scene(main).Children.ToList();
                var before = objects.Select(Bounds).ToList();
                var tree = Find<TreeView>(main.objectEditor, "treeViewObject3D");
                tree.SelectedNode = tree.Nodes[1];
                // After this first press, the second press must still reach object 1, and the
                // other two objects must not move.
                Type(main, ("textTransX", "5"));
                Type(main, ("textTransY", "7"));
                Assert.Same(objects[1], Scene(main).SelectedItem);
                // The two moves add up: 5 on X, then 7 on Y.
                AssertVector(before[1].MinXYZ + new Vector3(5, 7, 0), Bounds(objects[1]).MinXYZ);
                AssertVector(before[0].MinXYZ, Bounds(objects[0]).MinXYZ);
                AssertVector(before[2].MinXYZ, Bounds(objects[2]).MinXYZ);
            }
        }

        [Fact]
        public void FactorsScaleOneAxisUnlockedAndAllAxesLocked()
        {
            using (var main = Start())
            {
                main.LoadFiles(new[] { WriteStl("box.stl", Box(Vector3.Zero, new Vector3(30, 20, 10))) });
                var box = Scene(main).SelectedItem;
                // Switches to factor mode, and the lock button toggles the aspect lock off from
                // its locked default.
                Find<CheckBox>(main.objectEditor, "checkScaleWithSize").Checked = false;
                Find<Button>(main.objectEditor, "buttonLockAspect").PerformClick();
                Assert.False(main.objectEditor.LockAspectRatio);

                // Unlocked, a factor of 2 on X alone turns 30 x 20 x 10 into 60 x 20 x 10.
                Type(main, ("textScaleX", "2"));
                AssertVector(new Vector3(60, 20, 10), Bounds(box).Size);

                // Locked again, the Y box is disabled, and a factor of 0.5 typed on X halves all
                // three: 60, 20, 10 become 30, 10, 5.
                Find<Button>(main.objectEditor, "buttonLockAspect").PerformClick();
                Assert.False(Find<TextBox>(main.objectEditor, "textScaleY").Enabled);
                Type(main, ("textScaleX", "0.5"));
                AssertVector(new Vector3(30, 10, 5), Bounds(box).Size);
            }
        }

        [Fact]
        public void CenterLandLayFlatAndRemove()
        {
            // A 30 x 20 x 10 box turned 20 degrees about X and 30 about Y, up in the air.
            var tilted = Matrix4X4.CreateRotation(new Vector3(0.35, 0.52, 0)) * Matrix4X4.CreateTranslation(3, 4, 40);
            using (var main = Start())
            {
                // The tilt is baked into the file's vertices, not into the object's matrix.
                main.LoadFiles(new[] { WriteStl("tilted.stl", Box(Vector3.Zero, new Vector3(30, 20, 10)), matrix: tilted) });
                var box = Scene(main).SelectedItem;
                // A typed Z of 15 lifts the bottom to 15, so the Land tool has something to do.
                Type(main, ("textTransZ", "15"));
                Assert.Equal(15, Bounds(box).MinXYZ.Z, 6);

                Click(main, "toolLandObject");
                Assert.Equal(0, Bounds(box).MinXYZ.Z, 6);

                // Moves the box off first so the centre tool has work to do; the tool is expected
                // to put the centre at 100, 100.
                Type(main, ("textTransX", "-40"));
                Click(main, "toolCenterObject");
                Assert.Equal(100, Bounds(box).Center.X, 6);
                Assert.Equal(100, Bounds(box).Center.Y, 6);

                // Lay flat must turn the baked-in tilt back so that a face rests on the bed, which
                // means four world-space vertices at zero.
                Click(main, "tooButtonLayFlat");
                var matrix = box.WorldMatrix();
                var onBed = box.Mesh.Vertices.Count(v => Math.Abs(Vector3.Transform(v.Position, matrix).Z) < 1e-6);
                Assert.Equal(4, onBed);
                // The typed moves rescale by the rounded sizes shown (two decimals), a hair off 1.
                Assert.Contains(new[] { 10.0, 20.0, 30.0 }, z => Math.Abs(z - Bounds(box).ZSize) < 0.05);

                // Removing the only object empties the scene and the tree and disables saving the
                // plate.
                Click(main, "toolRemoveObjects");
                Assert.Empty(Scene(main).Children);
                Assert.Empty(Find<TreeView>(main.objectEditor, "treeViewObject3D").Nodes);
                Assert.False(Find<ToolStripItem>(main.objectEditor, "toolSavePlate").Enabled);
            }
        }

        [Fact]
        public void SplitInBothStylesAndArrangeAll()
        {
            // Puts a 10 cube and a 20 x 10 x 5 box starting at X 30 in one file, 20 apart, so a
            // split finds two parts.
            var twoParts = Box(Vector3.Zero, new Vector3(10, 10, 10)).Concat(Box(new Vector3(30, 0, 0), new Vector3(20, 10, 5)));
            var file = WriteStl("two.stl", twoParts);
            // A two-extruder printer, so the alternating split style has two materials to hand
            // out.
            using (var main = Start("Belraren Duo"))
            {
                main.LoadFiles(new[] { file, file });
                var split = Find<ToolStripComboBox>(main.objectEditor, "toolComboSplitStyle");

                // The default style comes first: both parts of the first copy get material 0, and
                // each part's mesh is written to a file of its own.
                Scene(main).SelectedItem = Scene(main).Children.First();
                SplitAndWait(main);
                var single = Scene(main).Children.First();
                Assert.Equal(2, single.Children.Count);
                Assert.All(single.Children, part => Assert.Equal(0, part.WorldMaterialIndex()));
                Assert.All(single.Children, part => Assert.True(File.Exists(part.MeshPath)));

                // Focus is given before the pick, as a user's click would give it.
                split.Focus();
                // Index 1 is the alternating style, so the second copy's parts get 0 and 1.
                split.SelectedIndex = 1;
                Scene(main).SelectedItem = Scene(main).Children.Last();
                SplitAndWait(main);
                var alternated = Scene(main).Children.Last();
                Assert.Equal(new[] { 0, 1 }, alternated.Children.Select(part => part.WorldMaterialIndex()));
                var tree = Find<TreeView>(main.objectEditor, "treeViewObject3D");
                // The tree shows the split group's parts under the group's node.
                Assert.Equal(2, tree.Nodes[1].Nodes.Count);
                // Removing one part leaves one part in the group and one under its node.
                Scene(main).SelectedItem = alternated.Children.First();
                Click(main, "toolRemoveObjects");
                Assert.Single(alternated.Children);
                Assert.Single(tree.Nodes[1].Nodes);

                // After arranging, the first check holds when one bounding box lies wholly to one
                // side of the other on X or on Y, meaning they do not overlap.
                Click(main, "toolAutoposition");
                var bounds = Scene(main).Children.Select(Bounds).ToList();
                Assert.True(bounds[0].MaxXYZ.X <= bounds[1].MinXYZ.X || bounds[1].MaxXYZ.X <= bounds[0].MinXYZ.X
                    || bounds[0].MaxXYZ.Y <= bounds[1].MinXYZ.Y || bounds[1].MaxXYZ.Y <= bounds[0].MinXYZ.Y);
                // Both objects must end inside the 230 by 150 area the test allows.
                Assert.All(bounds, b => Assert.True(b.MinXYZ.X >= 0 && b.MaxXYZ.X <= 230 && b.MinXYZ.Y >= 0 && b.MaxXYZ.Y <= 150));
            }
        }

        /// <summary>
        /// The split finishes later, so the wait ends when the selection changes from the item that
        /// was split, or after 5000 ms.
        /// </summary>
        private static void SplitAndWait(Main main)
        {
            var before = Scene(main).SelectedItem;
            Click(main, "toolSplit");
            TestSetup.WaitFor(() => Scene(main).SelectedItem != before, 5000);
        }

        [Fact]
        public void LeftMaterialAndItsColourAreKept()
        {
            using (var main = Start("Belraren Duo"))
            {
                main.LoadFiles(new[] { WriteStl("box.stl", Box(Vector3.Zero, new Vector3(30, 20, 10))) });
                Assert.Equal("Belraren Duo", main.threeDControl.meshViewHelper.Printer.Settings.PrinterName);
                var combo = Find<ComboBox>(main.objectEditor, "comboMaterial");
                // Right comes first, so combo position 0 is material 0 on the unswapped pair.
                Assert.Equal(new[] { "Right", "Left" }, combo.Items.Cast<string>());
                Assert.Equal(0, combo.SelectedIndex);

                combo.Focus();
                // Picking Left sets material 1 on the selected object and switches the view to
                // material colours, which enables the colour box.
                combo.SelectedIndex = 1;
                Assert.Equal(1, Scene(main).SelectedItem.MaterialIndex);
                Assert.Equal(RenderTypes.Materials, main.threeDControl.meshViewHelper.RenderType);
                var colourBox = Find<Panel>(main.objectEditor, "materialColor");
                Assert.True(colourBox.Parent.Enabled);

                // The colour form is shown, then the left colour is set. The swatch follows it,
                // and the settings file gains the colour as eight hex digits with full alpha.
                main.ShowFormInCenter(main.objectEditor.ColorSetting);
                main.objectEditor.ColorSetting.SetColor(RenderColors.LeftColorKey, System.Drawing.Color.FromArgb(0, 0, 255));
                Assert.Equal(System.Drawing.Color.FromArgb(0, 0, 255).ToArgb(), colourBox.BackColor.ToArgb());
                Assert.Contains("LeftColorKey=#0000FFFF", File.ReadAllLines(UserSettings.SettingsFile));
            }
        }

        /// <summary>
        /// File → Load... as the user does it: the file's name typed into the dialog, then Open.
        /// </summary>
        private static void LoadThroughTheDialog(Main main, string file)
        {
            // The Load dialog is modal, so the call below returns only after the dialog closes.
            // This timer's ticks run inside the dialog's message loop every 100 ms until a visible
            // modal form with an Open button appears.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var open = Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).SelectMany(TestSetup.AllControls).OfType<Button>()
                    .FirstOrDefault(b => b.Text == "Open");
                if (open == null) return;
                // Stopped before acting so that a later tick cannot type into a second dialog.
                timer.Stop();
                // The dialog's editable combo box is its file name field.
                TestSetup.AllControls(open.FindForm()).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                open.PerformClick();
            };
            timer.Start();
            main.toolGCodeLoad_Click(null, EventArgs.Empty);
            // Reached only after the dialog has closed.
            timer.Dispose();
        }

        /// <summary>
        /// A mouse press as the message loop hands it on: the program's message filter sees it
        /// first, then the control takes the focus.
        /// </summary>
        private static void Press(Main main, Control control)
        {
            // Reading Handle creates the native window if it does not exist yet.
            var press = Message.Create(control.Handle, 0x201, IntPtr.Zero, IntPtr.Zero); // WM_LBUTTONDOWN
            // The filter gets the message before the focus moves, matching the order a real click
            // takes.
            main.PreFilterMessage(ref press);
            control.Select();
        }

        [Fact]
        public void MousePicksAfterTheLoadDialogAreStoredAndEachPartSlicesOnItsOwnMaterial()
        {
            // Three 10 cubes at X 0, 30 and 60, so a split yields three parts.
            var threeCubes = Box(Vector3.Zero, new Vector3(10, 10, 10)).Concat(Box(new Vector3(30, 0, 0), new Vector3(10, 10, 10)))
                .Concat(Box(new Vector3(60, 0, 0), new Vector3(10, 10, 10)));
            using (var main = Start("Belraren Duo"))
            {
                LoadThroughTheDialog(main, WriteStl("three.stl", threeCubes));
                var split = Find<ToolStripComboBox>(main.objectEditor, "toolComboSplitStyle");
                // The press goes through the message filter before the pick, as after a real
                // dialog; alternating over three parts gives materials 0, 1, 0.
                Press(main, split.ComboBox);
                split.SelectedIndex = 1;
                SplitAndWait(main);
                var group = Scene(main).Children.Single();
                Assert.Equal(new[] { 0, 1, 0 }, group.Children.Select(part => part.WorldMaterialIndex()));

                // Moves the last part to material 1 through the combo, so both materials now have
                // parts.
                Scene(main).SelectedItem = group.Children.Last();
                var combo = Find<ComboBox>(main.objectEditor, "comboMaterial");
                Press(main, combo);
                combo.SelectedIndex = 1;
                Assert.Equal(1, group.Children.Last().MaterialIndex);

                // The G-code must name both composition files, one per material.
                var gcode = SlicingTests.SliceAndWait(main);
                Assert.Contains(";MESH:" + Main.slicer.CompositionFile, gcode);
                Assert.Contains(";MESH:" + Main.slicer.CompositionDualFile, gcode);
            }
        }

        [Fact]
        public void ExportedPlateHoldsTheMovedTriangles()
        {
            // Kept in the same temp folder as the inputs.
            var output = Path.Combine(Path.GetTempPath(), "plate-tests", "plate-out.stl");
            using (var main = Start())
            {
                main.LoadFiles(new[] { WriteStl("box.stl", Box(Vector3.Zero, new Vector3(30, 20, 10))), WriteStl("cube.stl", Box(Vector3.Zero, new Vector3(10, 10, 10))) });
                // Moves the selected model 25 on Y, so the export has to carry the move.
                Type(main, ("textTransY", "25"));
                // The export runs asynchronously, and the test waits up to 5 seconds for the task
                // to complete.
                var export = main.objectEditor.ExportObjectAsync(output);
                Assert.True(TestSetup.WaitFor(() => export.IsCompleted, 5000));

                var mesh = StlProcessing.Load(output);
                // Two boxes of 12 triangles each.
                Assert.Equal(24, mesh.Faces.Count);
                // The union of the objects' bounds after the move must match the exported mesh's
                // bounds.
                var expected = AxisAlignedBoundingBox.Empty();
                foreach (var child in Scene(main).Children)
                {
                    expected.ExpandToInclude(Bounds(child));
                }
                var actual = mesh.GetAxisAlignedBoundingBox(Matrix4X4.Identity);
                AssertVector(expected.MinXYZ, actual.MinXYZ);
                AssertVector(expected.MaxXYZ, actual.MaxXYZ);
            }
        }

        [Fact]
        public void PlateViewCompilesTheStripedShader()
        {
            using (var main = Start())
            {
                // The window, the shader wrapper and its program id are private, so they are read
                // by reflection.
                var window = (OpenTK.GameWindow)typeof(ThreeDControl).GetField("glWindow", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main.threeDControl);
                var shader = typeof(ThreeDControl).GetField("shaderProgram", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main.threeDControl);
                var program = (int)typeof(ShaderProgram).GetField("program", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(shader);
                // GL queries act on the current context, so the view's context is made current
                // first; a link status of 1 means the program linked.
                window.MakeCurrent();
                OpenTK.Graphics.OpenGL.GL.GetProgram(program, OpenTK.Graphics.OpenGL.GetProgramParameterName.LinkStatus, out int linked);
                Assert.Equal(1, linked);
            }
        }
    }
}
