using System.Windows.Forms;

namespace Tworsoft.Controls
{
    /// <summary>
    /// Empty TextBox subclass; TworForm saves and restores it by Text.
    /// </summary>
    public class TworTextBox : TextBox
    {
    }
}
