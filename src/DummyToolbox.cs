/*
 * Turns each toolbox button click into a SelectTool call that carries that button and a fixed tool
 * number. The numbers run from 0 to 14, and no button here passes 2.
 */
using System;

namespace DockSample
{
    /// <summary>
    /// 工具箱：点一个按钮选中要放置的控件（ProBase.intCursor），再在设计窗口中点击放置。
    /// 各设计窗口按自己的内容启用或禁用按钮（DummyDoc_MouseHover）。
    /// </summary>
    public partial class DummyToolbox : ToolBox
    {
        public DummyToolbox()
        {
            InitializeComponent();
        }

        private void btCursor_Click(object sender, EventArgs e)
        {
            // The sender argument is ignored, so wiring this handler to another control would
            // still select btCursor with number 0.
            SelectTool(this.btCursor, 0);
        }

        private void btMap_Click(object sender, EventArgs e)
        {
            SelectTool(this.btMap, 1);
        }

        private void btThum_Click(object sender, EventArgs e)
        {
            // The number jumps from 1 to 3 here. Each button's number is fixed in its handler
            // rather than taken from button order, so moving or adding buttons leaves the existing
            // numbers unchanged.
            SelectTool(this.btThum, 3);
        }

        private void btPic_Click(object sender, EventArgs e)
        {
            SelectTool(this.btPic, 4);
        }

        private void btText_Click(object sender, EventArgs e)
        {
            SelectTool(this.btText, 5);
        }

        private void btDirect_Click(object sender, EventArgs e)
        {
            SelectTool(this.btDirect, 6);
        }

        private void bthot_Click(object sender, EventArgs e)
        {
            SelectTool(this.bthot, 7);
        }

        private void btLabel_Click(object sender, EventArgs e)
        {
            SelectTool(this.btLabel, 8);
        }

        private void btButton_Click(object sender, EventArgs e)
        {
            SelectTool(this.btButton, 9);
        }

        private void btSou_Click(object sender, EventArgs e)
        {
            SelectTool(this.btSou, 10);
        }

        private void btSwf_Click(object sender, EventArgs e)
        {
            SelectTool(this.btSwf, 11);
        }

        private void btVideo_Click(object sender, EventArgs e)
        {
            SelectTool(this.btVideo, 12);
        }

        private void btShiPingQiang_Click(object sender, EventArgs e)
        {
            SelectTool(this.btShiPingQiang, 13);
        }

        private void btPicWall_Click(object sender, EventArgs e)
        {
            // 14 is the highest tool number any button in this toolbox passes.
            SelectTool(this.btPicWall, 14);
        }
    }
}
