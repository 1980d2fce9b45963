/*
 * Draws the bed and the scene's objects from above with GDI+, and lets the user select, move, undo
 * and redo. ViewTransform maps bed millimetres to pixels and is used for painting and, inverted,
 * to turn a click back into bed coordinates. Outline gives each object's convex footprint for both
 * drawing and hit testing. Moves go through TransformSelected, which records the matrix before and
 * after in the scene's undo buffer. Every change ends in UpdateChanges, which repaints the view
 * and raises SceneChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using MatterHackers.DataConverters3D;
using MatterHackers.MatterControl;
using MatterHackers.MatterControl.PartPreviewWindow;
using MatterHackers.VectorMath;
using Belraren.BelrarenHelper;
using Belraren.OpenGL;

namespace Belraren.view
{
    /// <summary>
    /// The plate view. It is not a 3D renderer: it draws the bed and the outline of each object
    /// seen from above (filled with its material colour when the render type is Materials), and a
    /// click selects the object under the mouse. It holds the GL context the striped shader is
    /// compiled in. Ctrl+Z / Ctrl+Y undo and redo moves.
    /// </summary>
    public class ThreeDControl : UserControl
    {
        /// <summary>
        /// Supplies the scene, bed size and centre, render type and material colours that the view
        /// draws from.
        /// </summary>
        public MeshViewHelper meshViewHelper = new MeshViewHelper();

        private readonly ShaderProgram shaderProgram = new ShaderProgram();
        /// <summary>
        /// Null when no GL context could be made, which Dispose relies on to skip the shader
        /// teardown.
        /// </summary>
        private OpenTK.GameWindow glWindow;

        /// <summary>
        /// Raised after the objects have been moved, changed, undone or redone here.
        /// </summary>
        public event EventHandler SceneChanged;

        public ThreeDControl()
        {
            DoubleBuffered = true;
            BackColor = Color.FromArgb(60, 63, 65);
            Scene.SelectionChanged += (s, e) => Invalidate();
            // Item changes can arrive from outside the UI thread, so the repaint is marshalled
            // through Main.InvokeUI.
            Scene.Children.ItemsModified += (s, e) => Main.InvokeUI(Invalidate, false);
        }

        private InteractiveScene Scene => meshViewHelper.SceneContext.Scene;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                // A hidden window gives the GL context the shader lives in.
                glWindow = new OpenTK.GameWindow(16, 16) { Visible = false };
                // The context must be current before the shader is compiled, or it would be built
                // in no context or in the wrong one.
                glWindow.MakeCurrent();
                shaderProgram.OnLoad();
                WLog.Info("3D view: OpenGL " + OpenTK.Graphics.OpenGL.GL.GetString(OpenTK.Graphics.OpenGL.StringName.Version) + ", striped shader loaded");
            }
            catch (Exception ex)
            {
                glWindow = null;
                WLog.Error("No OpenGL context for the 3D view: " + ex.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && glWindow != null)
            {
                // The context is made current again so the shader is released in the context it
                // was made in, before that context is destroyed.
                glWindow.MakeCurrent();
                shaderProgram.Exit();
                glWindow.Dispose();
                glWindow = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Redraws the plate and tells the views about the change.
        /// </summary>
        public void UpdateChanges()
        {
            Invalidate();
            SceneChanged?.Invoke(this, EventArgs.Empty);
        }

        public void buttonDeleteObject_Click(object sender, EventArgs e)
        {
            var selected = Scene.SelectedItem;
            if (selected == null)
            {
                return;
            }
            // The selection is cleared before the removal, so nothing is left selected that is no
            // longer in the scene.
            Scene.SelectedItem = null;
            (selected.Parent?.Children ?? Scene.Children).Remove(selected);
            UpdateChanges();
        }

        /// <summary>
        /// Moves the selected object over the middle of the bed.
        /// </summary>
        public void buttonCenter_Click(object sender, EventArgs e)
        {
            TransformSelected(item =>
            {
                // Only X and Y are shifted, so the object keeps its height above the bed.
                var offset = meshViewHelper.BedCenter - item.GetAxisAlignedBoundingBox(Matrix4X4.Identity).Center;
                item.Matrix *= Matrix4X4.CreateTranslation(offset.X, offset.Y, 0);
            });
        }

        public void buttonFlat_Click(object sender, EventArgs e)
        {
            TransformSelected(item => Scene.Flat(item));
        }

        public void buttonLand_Click(object sender, EventArgs e)
        {
            TransformSelected(PlatingHelper.PlaceOnBed);
        }

        private void TransformSelected(Action<IObject3D> change)
        {
            var selected = Scene.SelectedItem;
            if (selected == null)
            {
                return;
            }
            // The matrix is saved before the change so the undo command can restore it. A command
            // is recorded even when the change leaves the matrix as it was.
            var before = selected.Matrix;
            change(selected);
            Scene.UndoBuffer.Add(new TransformCommand(selected, before, selected.Matrix));
            UpdateChanges();
        }

        public void Undo()
        {
            Scene.UndoBuffer.Undo();
            UpdateChanges();
        }

        public void Redo()
        {
            Scene.UndoBuffer.Redo();
            UpdateChanges();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Handled here so the keys work while the view has focus, before any child control or
            // menu sees them.
            if (keyData == (Keys.Control | Keys.Z))
            {
                Undo();
                return true;
            }
            if (keyData == (Keys.Control | Keys.Y))
            {
                Redo();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Maps bed millimetres to pixels: the bed fills the view (less a margin), Y grows upwards.
        /// </summary>
        private Matrix ViewTransform()
        {
            var size = meshViewHelper.BedSize;
            var center = meshViewHelper.BedCenter;
            const int margin = 20;
            // Math.Max guards against a bed size of zero, and the lower limit of 0.01 keeps the
            // scale positive when the view is very small. For example, a 440×340 view with a
            // 200×150 bed gives min(400/200, 300/150) = 2 px per mm.
            float scale = (float)Math.Min((Width - 2 * margin) / Math.Max(size.X, 1), (Height - 2 * margin) / Math.Max(size.Y, 1));
            scale = Math.Max(scale, 0.01f);
            var matrix = new Matrix();
            // GDI+ prepends each operation, so a point is first shifted by the bed centre, then
            // scaled with Y flipped, and last moved to the view centre.
            matrix.Translate(Width / 2f, Height / 2f);
            matrix.Scale(scale, -scale);
            matrix.Translate((float)-center.X, (float)-center.Y);
            return matrix;
        }

        /// <summary>
        /// The outline of an object's meshes seen from above (their convex hull in X and Y).
        /// </summary>
        private static PointF[] Outline(IObject3D item)
        {
            var points = new List<PointF>();
            foreach (var meshItem in item.VisibleMeshes())
            {
                var matrix = meshItem.WorldMatrix();
                foreach (var vertex in meshItem.Mesh.Vertices)
                {
                    var p = Vector3.Transform(vertex.Position, matrix);
                    points.Add(new PointF((float)p.X, (float)p.Y));
                }
            }
            // Sorting by X and then Y, with duplicates removed, is what the monotone chain below
            // needs. Fewer than three points cannot form an area, and OnPaint and OnMouseDown skip
            // them.
            var sorted = points.Distinct().OrderBy(p => p.X).ThenBy(p => p.Y).ToList();
            if (sorted.Count < 3)
            {
                return sorted.ToArray();
            }
            float Cross(PointF o, PointF a, PointF b) => (a.X - o.X) * (b.Y - o.Y) - (a.Y - o.Y) * (b.X - o.X);
            var hull = new List<PointF>();
            // The lower hull is built on the sorted points and the upper hull on the reversed
            // ones. Each pass drops its last point because it is the first point of the other
            // pass. A cross product of zero or less removes collinear points and right turns. For
            // the corners of a unit square this yields (0,0), (1,0), (1,1), (0,1),
            // counter-clockwise.
            foreach (var pass in new[] { sorted, Enumerable.Reverse(sorted).ToList() })
            {
                int start = hull.Count;
                foreach (var p in pass)
                {
                    while (hull.Count >= start + 2 && Cross(hull[hull.Count - 2], hull[hull.Count - 1], p) <= 0)
                    {
                        hull.RemoveAt(hull.Count - 1);
                    }
                    hull.Add(p);
                }
                hull.RemoveAt(hull.Count - 1);
            }
            return hull.ToArray();
        }

        private IEnumerable<IObject3D> Leaves(IObject3D item)
        {
            // A group is drawn leaf by leaf, so each mesh shows its own outline and material
            // colour.
            return item.Children.Any() ? item.Children.SelectMany(Leaves) : new[] { item };
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.Transform = ViewTransform();
            // The inverse of the scale is one screen pixel in bed millimetres, which keeps pen
            // widths constant at any zoom.
            float pixel = 1 / g.Transform.Elements[0];

            var size = meshViewHelper.BedSize;
            var center = meshViewHelper.BedCenter;
            var bed = new RectangleF((float)(center.X - size.X / 2), (float)(center.Y - size.Y / 2), (float)size.X, (float)size.Y);
            g.FillRectangle(Brushes.WhiteSmoke, bed);
            using (var grid = new Pen(Color.Gainsboro, pixel))
            {
                // Grid lines are drawn every 10 mm, measured from the bed's lower-left corner. No
                // line is drawn on the border itself.
                for (float x = bed.Left + 10; x < bed.Right; x += 10) g.DrawLine(grid, x, bed.Top, x, bed.Bottom);
                for (float y = bed.Top + 10; y < bed.Bottom; y += 10) g.DrawLine(grid, bed.Left, y, bed.Right, y);
            }
            using (var border = new Pen(Color.Gray, 2 * pixel))
            {
                g.DrawRectangle(border, bed.X, bed.Y, bed.Width, bed.Height);
            }

            var selected = Scene.SelectedItem;
            foreach (var child in Scene.Children)
            {
                foreach (var leaf in Leaves(child))
                {
                    var outline = Outline(leaf);
                    if (outline.Length < 3)
                    {
                        continue;
                    }
                    var fill = meshViewHelper.RenderType == RenderTypes.Materials
                        ? meshViewHelper.MaterialRenderColors.GetMaterialColor(leaf.WorldMaterialIndex())
                        : new MatterHackers.Agg.Color(180, 180, 180);
                    // An alpha of 200 lets the grid and overlapping outlines show through the
                    // fill.
                    using (var brush = new SolidBrush(Color.FromArgb(200, fill.Red0To255, fill.Green0To255, fill.Blue0To255)))
                    {
                        g.FillPolygon(brush, outline);
                    }
                    // A leaf is also highlighted when any group above it is the selected item.
                    bool isSelected = selected != null && (leaf == selected || IsBelow(leaf, selected));
                    using (var pen = new Pen(isSelected ? Color.RoyalBlue : Color.DimGray, (isSelected ? 3 : 1) * pixel))
                    {
                        g.DrawPolygon(pen, outline);
                    }
                }
            }
        }

        private static bool IsBelow(IObject3D item, IObject3D ancestor)
        {
            for (var parent = item.Parent; parent != null; parent = parent.Parent)
            {
                if (parent == ancestor) return true;
            }
            return false;
        }

        /// <summary>
        /// Selects the (top-level) object whose outline is under the mouse, or nothing.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            // The inverted view matrix turns the click's pixel position into bed millimetres, the
            // same space the outlines are in.
            var inverse = ViewTransform();
            inverse.Invert();
            var points = new[] { new PointF(e.X, e.Y) };
            inverse.TransformPoints(points);

            IObject3D hit = null;
            // Only top-level objects are tested. A later object replaces an earlier one, so where
            // outlines overlap the one drawn last, on top, wins.
            foreach (var child in Scene.Children)
            {
                using (var path = new GraphicsPath())
                {
                    var outline = Outline(child);
                    if (outline.Length >= 3)
                    {
                        path.AddPolygon(outline);
                        if (path.IsVisible(points[0]))
                        {
                            hit = child;
                        }
                    }
                }
            }
            // Clicking empty space sets the selection to null, which clears it.
            Scene.SelectedItem = hit;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }
    }
}
