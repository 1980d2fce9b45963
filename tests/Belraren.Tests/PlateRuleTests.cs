/*
 * Pins down small rules of the object editor, the colours and the scene without the full window
 * flow. It covers how typed values become scale factors, how material indices and combo positions
 * swap when the extruder pair changes, which colour each index gets, and how Flat lays an object
 * on a face. A subclass of Object3DEditor reaches a protected scaling method directly and private
 * index mappers through reflection. Boxes for Flat come from PlateTests.Box and carry their tilt
 * in the object matrix, so world Z heights show whether an object was turned or only lowered.
 */
using System;
using System.Linq;
using System.Reflection;
using Belraren.BelrarenHelper;
using Belraren.OpenGL;
using Belraren.view;
using MatterHackers.DataConverters3D;
using MatterHackers.PolygonMesh;
using MatterHackers.VectorMath;
using Xunit;
using AggColor = MatterHackers.Agg.Color;

namespace Belraren.Tests
{
    /// <summary>
    /// The rules the plate jobs rest on: scaling from typed values, the material/combo mapping,
    /// the colour choice and lay flat.
    /// </summary>
    public class PlateRuleTests
    {
        /// <summary>
        /// Opens the editor's non-public members to the tests; it is used inside a using block, so
        /// it is disposable through its base.
        /// </summary>
        private class Editor : Object3DEditor
        {
            /// <summary>
            /// The bounding box runs from the origin to size, so size is the current extent that
            /// the typed values are measured against.
            /// </summary>
            public Vector3 Scaling(Vector3 size, Vector3 typed) =>
                GetScalingConsideringShiftKeyEdit(new AxisAlignedBoundingBox(Vector3.Zero, size), typed);

            /// <summary>
            /// Looks up a non-public instance method by its exact name, invokes it with one int
            /// argument and unboxes the result; if no method matches, GetMethod returns null and
            /// the Invoke call throws.
            /// </summary>
            public int Call(string method, int value) =>
                (int)typeof(Object3DEditor).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, new object[] { value });
        }

        /// <summary>
        /// Compares axis by axis to six decimal places, because computed factors are doubles and
        /// can differ in the last bits.
        /// </summary>
        private static void AssertVector(Vector3 expected, Vector3 actual)
        {
            for (int i = 0; i < 3; i++)
            {
                Assert.Equal(expected[i], actual[i], 6);
            }
        }

        [Fact]
        public void ScalingFromTypedValues()
        {
            TestSetup.Init();
            // The editor is built while a Main object exists, and both are disposed when the test
            // ends.
            using (new Main())
            using (var editor = new Editor())
            {
                var size = new Vector3(20, 10, 5);
                editor.LockAspectRatio = false;
                editor.checkScaleWithSize.Checked = true;
                // In size mode X asks for 40 on a size of 20, which gives factor 2. Y typed 0 and
                // Z typed -3 both come back as 1, so a value that is not positive leaves its axis
                // alone.
                AssertVector(new Vector3(2, 1, 1), editor.Scaling(size, new Vector3(40, 0, -3)));
                editor.checkScaleWithSize.Checked = false;
                // In factor mode the 3 typed on Y is the factor itself, and the zeros on X and Z
                // give 1.
                AssertVector(new Vector3(1, 3, 1), editor.Scaling(size, new Vector3(0, 3, 0)));

                // Locked, the ratio furthest from 1 (either way) goes to all three axes.
                editor.LockAspectRatio = true;
                // Here 0.5 is 0.5 away from 1 and 1.2 only 0.2, so 0.5 wins.
                AssertVector(new Vector3(0.5, 0.5, 0.5), editor.Scaling(size, new Vector3(0.5, 1.2, 1)));
                // Now 3 is 2 away from 1, against 0.5 for the 0.5, so 3 wins.
                AssertVector(new Vector3(3, 3, 3), editor.Scaling(size, new Vector3(0.5, 3, 1)));
                // With the aspect locked, a 0 on Y gives 1 on every axis even though X and Z ask
                // for 2.
                AssertVector(Vector3.One, editor.Scaling(size, new Vector3(2, 0, 2)));
                editor.checkScaleWithSize.Checked = true;
                // Sizes 20, 15, 5 over 20, 10, 5 are ratios 1, 1.5, 1, so 1.5 goes to all three
                // axes.
                AssertVector(new Vector3(1.5, 1.5, 1.5), editor.Scaling(size, new Vector3(20, 15, 5)));
            }
        }

        [Fact]
        public void MaterialIndexAndComboIndexMapBothWays()
        {
            TestSetup.Init();
            using (new Main())
            using (var editor = new Editor())
            {
                // Before any extruder change both mappings are the identity for 0 and 1, and an
                // index outside the pair maps to -1.
                Assert.Equal(new[] { 0, 1, -1 }, new[] { 0, 1, 2 }.Select(i => editor.Call("GetMaterialIndex", i)));
                Assert.Equal(new[] { 0, 1, -1 }, new[] { 0, 1, -1 }.Select(i => editor.Call("GetComboSetlectedIndex", i)));

                // Argument 1 swaps the pair: material 0 becomes combo position 1 and the other way
                // round, while -1 and out-of-range values still give -1.
                editor.OnExtruderTrainsChanged(null, 1);
                Assert.Equal(0, editor.LeftExtruder);
                Assert.Equal(new[] { 1, 0, -1 }, new[] { 0, 1, -1 }.Select(i => editor.Call("GetMaterialIndex", i)));
                Assert.Equal(new[] { 1, 0, -1 }, new[] { 0, 1, 3 }.Select(i => editor.Call("GetComboSetlectedIndex", i)));

                // Argument 2 is expected to set the left extruder to 3.
                editor.OnExtruderTrainsChanged(null, 2);
                Assert.Equal(3, editor.LeftExtruder);
            }
        }

        [Fact]
        public void RenderColorsFollowTheExtruderPair()
        {
            // RenderColors needs no window, so this test runs without Main.
            var colors = new RenderColors();
            var right = new AggColor("#FF0000");
            // The two colours differ, so any swap shows in the results.
            var left = new AggColor("#0000FF80");
            colors.MaterialColors[RenderColors.RightColorKey] = right;
            colors.MaterialColors[RenderColors.LeftColorKey] = left;

            // Unswapped, index 0 is right and 1 is left, an unknown index such as 5 falls back to
            // right, and the by-index table gives right for -1.
            Assert.Equal(new[] { right, left, right }, new[] { 0, 1, 5 }.Select(colors.GetMaterialColor));
            Assert.Equal(new[] { right, left, right }, new[] { 0, 1, 5 }.Select(colors.GetColorFromCombo));
            Assert.Equal(right, colors.GetMaterialIndexColors()[-1]);

            // After the swap GetMaterialColor follows the materials (0 left, 1 right, fallback
            // left). GetColorFromCombo keeps the combo order for 0 and 1, and only its fallback
            // turns to left.
            colors.OnExtruderTrainsChanged(null, 1);
            Assert.Equal(new[] { left, right, left }, new[] { 0, 1, 5 }.Select(colors.GetMaterialColor));
            Assert.Equal(new[] { right, left, left }, new[] { 0, 1, 5 }.Select(colors.GetColorFromCombo));
            var byIndex = colors.GetMaterialIndexColors();
            // The by-index table now gives -1 the same colour as material 0.
            Assert.Equal(new[] { left, left, right }, new[] { -1, 0, 1 }.Select(i => byIndex[i]));
        }

        /// <summary>
        /// The mesh vertices stay in box-local coordinates and the placement lives in Matrix, so
        /// Flat has to change the matrix to move the box.
        /// </summary>
        private static Object3D BoxObject(Vector3 size, Matrix4X4 matrix)
        {
            var mesh = new Mesh();
            foreach (var t in PlateTests.Box(Vector3.Zero, size))
            {
                mesh.AddFace(t[0], t[1], t[2]);
            }
            return new Object3D { Mesh = mesh, Matrix = matrix };
        }

        /// <summary>
        /// Returns the world Z of every mesh vertex, using the item's world matrix so that a part
        /// inside a group is measured with the group's move as well.
        /// </summary>
        private static double[] Zs(IObject3D item) =>
            item.Mesh.Vertices.Select(v => Vector3.Transform(v.Position, item.WorldMatrix()).Z).ToArray();

        [Fact]
        public void FlatLaysATiltedBoxOnAFaceAndOnlyLandsOneTooSmallToTurn()
        {
            var scene = new InteractiveScene();
            // Rotates about all three axes, then lifts by 30, so no face of the 30 x 20 x 10 box
            // starts level or on the bed.
            var tilt = MatterHackers.VectorMath.Matrix4X4.CreateRotation(new Vector3(-0.6, 0.2, 1.1)) * Matrix4X4.CreateTranslation(50, 50, 30);
            var box = BoxObject(new Vector3(30, 20, 10), tilt);
            scene.Flat(box);
            // Four vertices at zero mean a whole face rests on the bed, not an edge or a corner; a
            // minimum of zero means nothing is left below the bed.
            Assert.Equal(4, Zs(box).Count(z => Math.Abs(z) < 1e-6));
            Assert.Equal(0, Zs(box).Min(), 6);

            // Every hull edge is shorter than 5, so no turn is made; the box is only put on the bed.
            var small = BoxObject(new Vector3(3, 2, 1), tilt);
            // Records the heights before Flat so the box's vertical extent can be compared
            // afterwards.
            var before = Zs(small);
            scene.Flat(small);
            var after = Zs(small);
            Assert.Equal(0, after.Min(), 6);
            // An unchanged height span shows the orientation was kept, since a turn onto a face
            // would change it.
            Assert.Equal(before.Max() - before.Min(), after.Max() - after.Min(), 6);
        }

        [Fact]
        public void FlatTurnsAGroupByItsPartsAndOnlyLandsOneWithoutParts()
        {
            var scene = new InteractiveScene();
            var group = new Object3D(); // as a split leaves it: the parts hold the meshes
            // The tilt is on the part and the lift on the group, so Flat has to work through both
            // matrices.
            var part = BoxObject(new Vector3(30, 20, 10), Matrix4X4.CreateRotation(new Vector3(-0.6, 0.2, 1.1)));
            part.Parent = group;
            group.Children.Add(part);
            group.Matrix = Matrix4X4.CreateTranslation(50, 50, 30);
            scene.Flat(group);
            // Checked on the part in world space, because the group holds no mesh of its own.
            Assert.Equal(4, Zs(part).Count(z => Math.Abs(z) < 1e-6));

            // A group whose parts were all removed has no hull to turn by.
            group.Children.Remove(part);
            // No assertion follows: Flat on an empty group must simply return without throwing.
            scene.Flat(group);
        }
    }
}
