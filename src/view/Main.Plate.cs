using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Belraren.model;

namespace Belraren.view
{
    /// <summary>
    /// The plate tab: the object editor beside the 3D view, and loading models onto the plate.
    /// </summary>
    public partial class Main : IMessageFilter
    {
        public ThreeDControl threeDControl;
        public Object3DEditor objectEditor;

        private void InitPlate()
        {
            threeDControl = new ThreeDControl { Dock = DockStyle.Fill };
            objectEditor = new Object3DEditor { Dock = DockStyle.Left };
            tabPlate.Controls.Add(threeDControl);
            tabPlate.Controls.Add(objectEditor);

            var helper = threeDControl.meshViewHelper;
            var scene = helper.SceneContext.Scene;
            scene.SelectionChanged += (s, e) => objectEditor.SelectedItemChanged(scene);
            // A change made in the plate view (a part removed from a group, too) shows in the tree
            // and the editor.
            threeDControl.SceneChanged += (s, e) =>
            {
                objectEditor.OnSceneChildrenSorted(s, e);
                objectEditor.SelectedItemChanged(scene);
            };
            objectEditor.RegstrySceneLoadedEvent(this, EventArgs.Empty);
            helper.SceneChildrenSorted += objectEditor.OnSceneChildrenSorted;
            helper.RenderTypeChanged += (s, e) => objectEditor.SetMaterialColorBoxEnable();
            wiiMachine.PrinterChange += OnPlatePrinterChange;
            if (wiiMachine.CurrentPrinter != null)
            {
                OnPlatePrinterChange(this, wiiMachine.CurrentPrinter);
            }

            var toolGCodeLoad = new ToolStripMenuItem("Load...".Translate(), null, toolGCodeLoad_Click) { Name = "toolGCodeLoad" };
            toolFile.DropDownItems.Insert(0, toolGCodeLoad);
            Application.AddMessageFilter(this);
            Disposed += (s, e) => Application.RemoveMessageFilter(this);
        }

        /// <summary>
        /// A printer with another number of extruders changes the material choice; the bed is
        /// redrawn in the new size.
        /// </summary>
        private void OnPlatePrinterChange(object sender, XmlMachine printer)
        {
            objectEditor.OnExtruderTrainsChanged(this, threeDControl.meshViewHelper.MaterialRenderColors.RightExtruder);
            threeDControl.Invalidate();
        }

        public void toolGCodeLoad_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Multiselect = true, Filter = "STL-Files|*.stl;*.STL|G-code|*.gcode;*.GCODE" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    var gcode = dialog.FileNames.Where(f => f.EndsWith(".gcode", StringComparison.OrdinalIgnoreCase)).ToArray();
                    if (gcode.Length < dialog.FileNames.Length)
                    {
                        LoadFiles(dialog.FileNames.Except(gcode).ToArray());
                    }
                    foreach (var file in gcode)
                    {
                        LoadGCode(file, false, true); // G-code goes into the editor, to print without slicing
                    }
                }
            }
        }

        /// <summary>
        /// Without a window manager nothing gives the keyboard focus back to this window when a
        /// dialog or another window closes, and a control clicked afterwards never becomes Focused
        /// (the editor stores a material or split style only when its combo is focused): a mouse
        /// press in this window while none of its controls holds the focus gives it back first.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            const int WM_LBUTTONDOWN = 0x201;
            if (m.Msg == WM_LBUTTONDOWN && !ContainsFocus && FromHandle(m.HWnd)?.FindForm() == this)
            {
                Focus();
            }
            return false;
        }

        /// <summary>
        /// Puts STL files onto the plate and shows the plate.
        /// </summary>
        public void LoadFiles(string[] files)
        {
            foreach (var file in files)
            {
                try
                {
                    threeDControl.meshViewHelper.AddModel(file);
                    lastFileLoadedName = file;
                }
                catch (Exception ex)
                {
                    WLog.Error("Cannot read " + file + ": " + ex.Message);
                    MessageBox.Show(this, "Cannot read file".Translate() + " " + file, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            tabMain.SelectedTab = tabPlate;
        }

        public void UpdateLeftCornerStatusAndProgress(string title, int progress)
        {
            InvokeUI(() =>
            {
                toolWorkStatus.Text = title;
                toolProgress.Value = Math.Max(toolProgress.Minimum, Math.Min(toolProgress.Maximum, progress));
            }, false);
        }

        /// <summary>
        /// Shows a tool window over the middle of the main window (or brings it to the front).
        /// </summary>
        public void ShowFormInCenter(Form form)
        {
            if (!form.Visible)
            {
                form.StartPosition = FormStartPosition.Manual;
                form.Location = new Point(Left + (Width - form.Width) / 2, Top + (Height - form.Height) / 2);
                form.Show(this);
            }
            form.Activate();
        }

        /// <summary>
        /// The language the program shows: English, the only one Trans holds.
        /// </summary>
        public string getLanguage()
        {
            return "en";
        }

        /// <summary>
        /// Opens a web page in the user's browser.
        /// </summary>
        public void OpenLink(string uri)
        {
            try
            {
                Process.Start(new ProcessStartInfo(uri) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                WLog.Error("Cannot open " + uri + ": " + ex.Message);
            }
        }
    }
}
