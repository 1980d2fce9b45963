/*
 * Lets the user choose the right and left extruder colours through two clickable swatch panels.
 * Clicking a swatch opens a colour dialog, and an accepted pick goes through SetColor, which
 * stores it in the shared RenderColors, repaints that swatch, raises MaterialColorChanged and
 * redraws the 3D view. Every time the form becomes visible, the swatches are reloaded from
 * RenderColors.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Belraren.model;
using Belraren.OpenGL;

namespace Belraren.view
{
    /// <summary>
    /// Picks the colours the right and left extruder's objects are drawn in. A change is saved at
    /// once (RenderColors keeps it in the user settings) and raises MaterialColorChanged. Closing
    /// only hides the window, so it can be shown again.
    /// </summary>
    public class ColorSetting : Form
    {
        private readonly Label labelRight = new Label();
        private readonly Label labelLeft = new Label();
        public readonly Panel panelRight = new Panel();
        public readonly Panel panelLeft = new Panel();
        private readonly Button buttonClose = new Button();

        public event EventHandler MaterialColorChanged;

        public ColorSetting()
        {
            Text = "Material Color".Translate();
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(260, 120);

            // The key is captured by the row's click handler, so each swatch writes only its own
            // extruder's colour.
            AddRow(labelRight, "Right".Translate(), panelRight, RenderColors.RightColorKey, 15);
            AddRow(labelLeft, "Left".Translate(), panelLeft, RenderColors.LeftColorKey, 50);

            buttonClose.Text = "OK".Translate();
            buttonClose.SetBounds(170, 85, 75, 25);
            buttonClose.Click += (s, e) => Hide();
            Controls.Add(buttonClose);
            // Enter triggers the close button, which hides the form.
            AcceptButton = buttonClose;
        }

        private void AddRow(Label label, string text, Panel panel, string key, int top)
        {
            label.Text = text;
            // The label sits 5 pixels below the row top so it lines up with the 28-pixel-high
            // swatch.
            label.SetBounds(15, top + 5, 100, 20);
            panel.SetBounds(130, top, 115, 28);
            panel.BorderStyle = BorderStyle.FixedSingle;
            panel.Cursor = Cursors.Hand;
            panel.Click += (s, e) => PickColor(key, panel);
            Controls.Add(label);
            Controls.Add(panel);
        }

        /// <summary>
        /// Resolved through Main.main on every use and never cached, so the form always works on
        /// the current view's RenderColors.
        /// </summary>
        private static RenderColors Colors => Main.main.threeDControl.meshViewHelper.MaterialRenderColors;

        /// <summary>
        /// Only red, green and blue are copied, so the swatch is always opaque.
        /// </summary>
        private static Color ToDrawing(MatterHackers.Agg.Color color) => Color.FromArgb(color.Red0To255, color.Green0To255, color.Blue0To255);

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Reloading on each show picks up colours changed while the form was hidden.
            if (Visible)
            {
                panelRight.BackColor = ToDrawing(Colors.MaterialColors[RenderColors.RightColorKey]);
                panelLeft.BackColor = ToDrawing(Colors.MaterialColors[RenderColors.LeftColorKey]);
            }
        }

        private void PickColor(string key, Panel panel)
        {
            // The dialog opens on the swatch's current colour, and a cancel leaves everything
            // unchanged.
            using (var dialog = new ColorDialog { Color = panel.BackColor, FullOpen = true })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    SetColor(key, dialog.Color);
                }
            }
        }

        /// <summary>
        /// Makes color the colour of the extruder named by key (RenderColors.RightColorKey or
        /// LeftColorKey).
        /// </summary>
        public void SetColor(string key, Color color)
        {
            Colors.SetMaterialColor(key, new MatterHackers.Agg.Color(color.R, color.G, color.B));
            (key == RenderColors.RightColorKey ? panelRight : panelLeft).BackColor = color;
            MaterialColorChanged?.Invoke(this, EventArgs.Empty);
            // Listeners are told only after the colour is stored, and then the 3D view is
            // invalidated so it repaints.
            Main.main.threeDControl.Invalidate();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only a close by the user is turned into a hide; other close reasons still close the
            // form.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
    }
}
