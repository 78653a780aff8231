/*
 * Docking window base whose constructor only applies the designer-generated layout and docking
 * settings.
 */
using WeifenLuo.WinFormsUI.Docking;

namespace DockSample
{
    /// <summary>
    /// 停靠工具窗口的基类：属性栏、工具箱、项目树。只能停靠在四边或浮动，关闭时隐藏。
    /// </summary>
    public partial class ToolWindow : DockContent
    {
        public ToolWindow()
        {
            InitializeComponent();
        }
    }
}
