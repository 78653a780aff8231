/*
 * Marks one tool button as chosen and records the choice for the placement code. The button is
 * highlighted, its siblings are reset, the shared ProBase.intCursor is set, and the window cursor
 * changes to match.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DockSample
{
    /// <summary>
    /// 工具箱的基类。选中一个工具：ProBase.intCursor 记下要放置的控件，按钮变白表示选中，其余按钮
    /// 恢复黑色；放置的代码再把按钮设回黑色、光标设回默认、intCursor 设回 0。
    /// </summary>
    public class ToolBox : ToolWindow
    {
        /// <summary>
        /// intCursor 为 0 是选择工具，光标为默认；其他值是放置工具，光标为十字。
        /// </summary>
        protected void SelectTool(Button button, int intCursor)
        {
            // Walks every button under the same parent, so button.Parent must not be null.
            foreach (Control ctrl in button.Parent.Controls)
            {
                if (ctrl is Button)
                {
                    ctrl.BackColor = Color.Black;
                }
            }
            button.BackColor = Color.White;
            // Static and shared, so every toolbox sees the latest choice.
            ProBase.intCursor = intCursor;
            if (intCursor == 0)
            {
                this.Cursor = Cursors.Default;
            }
            else
            {
                this.Cursor = Cursors.Cross;
            }
        }
    }
}
