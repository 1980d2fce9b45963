using System.Linq;


namespace Belraren.view.utils
{
    /// <summary>
    /// The value arrives as text, so handlers parse it themselves.
    /// </summary>
    public delegate void ArrowValueChanged(ArrowButton sender, string value);
}

namespace Belraren.view.utils
{
    /// <summary>
    /// A jog button drawn as an arrow pointing along Rotation, in degrees clockwise on the screen
    /// (0 = right, 90 = down, 180 = left, 270 = up). The arrow is cut into one band per entry of PossibleValues ("0.1;1;10;100"),
    /// the smallest next to the tail; the band under the mouse is the step the next click moves by.
    /// </summary>
    public class ArrowButton : System.Windows.Forms.Button
    {
        private float[] values = { 1 };
        private string[] texts = { "1" };
        private int current;
        private int hover = -1;

        public float ArrowBaseHeight { get; set; } = 0.6F;
        public int ArrowHeadWidth { get; set; } = 25;
        public bool Clicked { get; set; }
        public System.Drawing.Color GradientStartColor { get; set; } = System.Drawing.Color.WhiteSmoke;
        public System.Drawing.Color GradientEndColor { get; set; } = System.Drawing.SystemColors.Control;
        public System.Drawing.Color HighGradientStartColor { get; set; } = System.Drawing.Color.LightGray;
        public System.Drawing.Color HighGradientEndColor { get; set; } = System.Drawing.Color.RoyalBlue;
        public int Rotation { get; set; }
        public string Title { get; set; } = "";
        public System.Drawing.Font TitleFont { get; set; }

        /// <summary>
        /// The steps, separated by ';'. Entries that are not numbers are skipped.
        /// </summary>
        public string PossibleValues
        {
            get { return string.Join(";", texts); }
            set
            {
                var parsed = (value ?? "").Split(';')
                    .Select(t => t.Trim())
                    .Where(t => float.TryParse(t, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out _))
                    .ToArray();
                texts = parsed.Length > 0 ? parsed : new[] { "1" };
                values = texts.Select(t => float.Parse(t, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
                current = 0;
                Invalidate();
            }
        }

        /// <summary>
        /// The step the button stands on: the band last pointed at, at first the smallest.
        /// </summary>
        public float CurrentValueF => values[current];

        /// <summary>
        /// Raised with the step's text when the mouse moves onto another band, and with "" when it
        /// leaves the button.
        /// </summary>
        public event ArrowValueChanged arrowValueChanged;

        /// <summary>
        /// Which band a point of the button lies in, measured along the arrow from its tail.
        /// </summary>
        public int BandAt(System.Drawing.Point p)
        {
            double angle = Rotation * System.Math.PI / 180;
            double dx = p.X - Width / 2.0, dy = p.Y - Height / 2.0;
            double along = dx * System.Math.Cos(angle) + dy * System.Math.Sin(angle);
            double half = System.Math.Abs(System.Math.Cos(angle)) * Width / 2.0 + System.Math.Abs(System.Math.Sin(angle)) * Height / 2.0;
            int band = (int)((along + half) / (2 * half) * values.Length);
            return System.Math.Max(0, System.Math.Min(values.Length - 1, band));
        }

        protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int band = BandAt(e.Location);
            if (band != hover)
            {
                hover = band;
                current = band;
                Invalidate();
                arrowValueChanged?.Invoke(this, texts[band]);
            }
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            hover = -1;
            Invalidate();
            arrowValueChanged?.Invoke(this, "");
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            var g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.Clear(Parent?.BackColor ?? System.Drawing.SystemColors.Control);
            bool across = Rotation % 180 != 0;
            float length = across ? Height : Width, thickness = across ? Width : Height;
            float shaft = thickness * ArrowBaseHeight / 2, head = System.Math.Min(ArrowHeadWidth, length / 2);
            var state = g.Save();
            g.TranslateTransform(Width / 2f, Height / 2f);
            g.RotateTransform(Rotation);
            float x0 = -length / 2, x1 = length / 2 - head, bandLength = (length - head) / values.Length;
            for (int i = 0; i < values.Length; i++)
            {
                var rect = new System.Drawing.RectangleF(x0 + i * bandLength, -shaft, bandLength, 2 * shaft);
                bool lit = i == hover;
                using (var brush = new System.Drawing.Drawing2D.LinearGradientBrush(rect,
                    lit ? HighGradientStartColor : GradientStartColor, lit ? HighGradientEndColor : GradientEndColor, 90f))
                {
                    g.FillRectangle(brush, rect);
                }
                g.DrawRectangle(System.Drawing.Pens.Gray, rect.X, rect.Y, rect.Width, rect.Height);
            }
            var tip = new[] { new System.Drawing.PointF(x1, -thickness / 2), new System.Drawing.PointF(length / 2, 0), new System.Drawing.PointF(x1, thickness / 2) };
            using (var brush = new System.Drawing.SolidBrush(hover == values.Length - 1 ? HighGradientEndColor : GradientEndColor))
            {
                g.FillPolygon(brush, tip);
            }
            g.DrawPolygon(System.Drawing.Pens.Gray, tip);
            g.Restore(state);
            string text = hover >= 0 ? texts[hover] : Title;
            System.Windows.Forms.TextRenderer.DrawText(g, text, TitleFont ?? Font, ClientRectangle, ForeColor,
                System.Windows.Forms.TextFormatFlags.HorizontalCenter | System.Windows.Forms.TextFormatFlags.VerticalCenter);
        }
    }
}
