/*
 * Adds a "USB Printer" entry to the toolWindows menu that opens one serial window, made on the
 * first click and reused after that. Whenever the machine's printer changes, and right after the
 * window is made, the window is sent the printer change and the right extruder's material colour.
 * This keeps it in step even though it misses printer changes made before it existed.
 */
using System;
using System.Windows.Forms;
using Belraren.model;

namespace Belraren.view
{
    public partial class Main
    {
        /// <summary>The USB printer window, made when the menu first opens it.</summary>
        public SerialForm serialForm;

        public ToolStripMenuItem toolUsbPrinter;

        private void InitUsb()
        {
            toolUsbPrinter = new ToolStripMenuItem("USB Printer".Translate());
            toolUsbPrinter.Click += toolUsbPrinter_Click;
            toolWindows.DropDownItems.Add(toolUsbPrinter);
            // The window follows the printer choice once it exists.
            wiiMachine.PrinterChange += (s, printer) => FollowPrinter();
        }

        private void FollowPrinter()
        {
            serialForm?.OnPrinterChanged(this, EventArgs.Empty);
            serialForm?.OnExtruderTrainsChanged(this, threeDControl.meshViewHelper.MaterialRenderColors.RightExtruder);
        }

        private void toolUsbPrinter_Click(object sender, EventArgs e)
        {
            if (serialForm == null)
            {
                serialForm = new SerialForm();
                FollowPrinter();
            }
            serialForm.Show();
            serialForm.BringToFront();
        }
    }
}
