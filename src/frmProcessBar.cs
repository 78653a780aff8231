/*
 * Tracks one long task on a progress bar whose maximum is 100: Show resets the bar to zero,
 * Increase adds steps to it, and reaching the maximum hides the window.
 */
using System;
using System.Windows.Forms;

namespace DockSample
{
    /// <summary>
    /// 生成 Flash、球形转立方体时的进度条。只有一个实例（MainForm.myProcessBar），从不关闭：
    /// 每次显示从 0 开始，满了就隐藏，以后可以再显示。
    /// </summary>
    public partial class frmProcessBar : Form
    {
        public frmProcessBar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 进度加 value，超过最大值按最大值算；满了就隐藏。调用方在界面线程上一口气做完，所以这里自己刷新。
        /// </summary>
        public void Increase(int value)
        {
            // The clamp keeps Value legal: at 95, Increase(10) sets 100 rather than 105, which
            // ProgressBar would reject with an exception.
            this.progressBar1.Value = Math.Min(this.progressBar1.Value + value, this.progressBar1.Maximum);
            this.progressBar1.Refresh();
            if (this.progressBar1.Value >= this.progressBar1.Maximum)
            {
                this.Hide();
            }
        }

        /// <summary>
        /// 从 0 开始显示；已经显示着（上次没满）也从 0 开始。
        /// </summary>
        public new void Show()
        {
            this.progressBar1.Value = 0;
            base.Show();
            this.Refresh();
        }

        private void frmProcessBar_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 只隐藏，不释放，下次还要用
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Other close reasons, such as the application exiting, still let the form close.
                e.Cancel = true;
                this.Hide();
            }
        }
    }
}
