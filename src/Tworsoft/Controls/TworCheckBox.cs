using System.Windows.Forms;

namespace Tworsoft.Controls
{
    /// <summary>
    /// Empty CheckBox subclass; TworForm saves and restores it by Checked.
    /// </summary>
    public class TworCheckBox : CheckBox
    {
    }
}
