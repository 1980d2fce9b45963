/*
 * Declares a delegate taking a Windows Forms control and a double phase.
 */
using Belraren.view.utils;


namespace Belraren.view.utils
{
    public delegate void UpdateHandler(System.Windows.Forms.Control panel, double phase);
}
