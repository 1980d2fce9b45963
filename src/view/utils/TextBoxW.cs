using System.Windows.Forms;

namespace Belraren.view.utils
{
    /// <summary>
    /// A text box that remembers the last text accepted, so a wrong entry can be undone.
    /// </summary>
    public class TextBoxW : TextBox
    {
        public string LastText { get; set; }
    }
}
