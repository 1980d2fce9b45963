using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Belraren.view;

namespace Belraren.model
{
    /// <summary>
    /// One line of G-code as the editor holds it.
    /// </summary>
    public class GCodeShort
    {
        public string text;

        public GCodeShort(string text)
        {
            this.text = text;
        }
    }

    /// <summary>
    /// The G-code editor of the main window: the text of the sliced or opened G-code, and its lines
    /// for the windows that send it to a printer.
    /// </summary>
    public class RepetierEditor : UserControl
    {
        private readonly TextBox textBox;

        public List<GCodeShort> lines { get; private set; } = new List<GCodeShort>();

        /// <summary>
        /// Raised with the new lines whenever the G-code changes.
        /// </summary>
        public event EventHandler<List<GCodeShort>> GCodeContentChanged;

        public RepetierEditor()
        {
            textBox = new TextBox
            {
                Multiline = true,
                ScrollBars = ScrollBars.Both,
                WordWrap = false,
                MaxLength = int.MaxValue, // a sliced G-code is longer than the 32767 characters a user may type into by default
                Dock = DockStyle.Fill,
                Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9),
            };
            // What the user types goes into the lines at once, so a printer window sends it as typed.
            // Mono leaves Modified set when the text is put in from code: it is cleared here.
            textBox.TextChanged += (s, e) =>
            {
                if (textBox.Modified)
                {
                    textBox.Modified = false;
                    SetText(textBox.Text);
                }
            };
            // A long G-code takes Mono's text box many seconds to lay out, so the text is put in
            // only when the editor is on screen.
            VisibleChanged += (s, e) => ShowText();
            Controls.Add(textBox);
        }

        private void ShowText()
        {
            if (Visible && textBox.Text != GetText())
            {
                textBox.Text = GetText();
            }
        }

        public string GetText()
        {
            return string.Join("\n", lines.Select(l => l.text));
        }

        public void SetText(string text)
        {
            lines = text.Replace("\r\n", "\n").Split('\n').Select(l => new GCodeShort(l)).ToList();
            ShowText();
            GCodeContentChanged?.Invoke(this, lines);
        }

        public void LoadFile(string file)
        {
            SetText(File.ReadAllText(file));
        }

        /// <summary>
        /// Writes the G-code to Workdir/composition.gcode, the file the printer windows upload.
        /// </summary>
        public void SaveConpositionGcode()
        {
            File.WriteAllText(Path.Combine(Main.globalSettings.Workdir, "composition.gcode"), GetText());
        }
    }
}
