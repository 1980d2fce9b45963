using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Belraren.model;

namespace Belraren.view
{
    /// <summary>
    /// The log of a printer connection: sent lines in black, the printer's answers in blue. Add
    /// collects lines, UpdateBox shows them; with Autoscroll the newest line stays in view. The
    /// oldest lines go once MaxLines are held.
    /// </summary>
    public class LogBoxConnection : UserControl
    {
        private const int MaxLines = 2000;
        private readonly ListBox list;
        private readonly List<LogLine> pending = new List<LogLine>();

        public bool Autoscroll { get; set; } = true;

        public LogBoxConnection()
        {
            list = new ListBox
            {
                Dock = DockStyle.Fill,
                DrawMode = DrawMode.OwnerDrawFixed,
                IntegralHeight = false,
                HorizontalScrollbar = true,
            };
            list.DrawItem += DrawLine;
            Controls.Add(list);
        }

        public void Add(LogLine line)
        {
            pending.Add(line);
        }

        public void UpdateBox()
        {
            list.BeginUpdate();
            foreach (var line in pending)
            {
                list.Items.Add(line);
            }
            pending.Clear();
            while (list.Items.Count > MaxLines)
            {
                list.Items.RemoveAt(0);
            }
            list.EndUpdate();
            if (Autoscroll && list.Items.Count > 0)
            {
                list.TopIndex = list.Items.Count - 1;
            }
        }

        private void DrawLine(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                var line = (LogLine)list.Items[e.Index];
                TextRenderer.DrawText(e.Graphics, line.text, e.Font, e.Bounds, line.response ? Color.Blue : Color.Black, TextFormatFlags.Left | TextFormatFlags.NoPrefix);
            }
        }
    }
}
