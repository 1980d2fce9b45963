/*
 * When the strip receives a mouse-activate message while unfocused and focusable, it takes focus
 * before normal handling.
 */
using System.Windows.Forms;


namespace Belraren.view.utils
{
    public class ToolStripWii : ToolStrip
    {

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x21 && this.CanFocus && !this.Focused)
            {    // WM_MOUSEACTIVATE
                this.Focus();
            }
            base.WndProc(ref m);
        }
    }

}
