using System;
using System.Windows.Forms;

namespace DockSample
{
    /// <summary>
    /// Shows the program's name and version as the assembly gives them, and the site the Help
    /// menu opens.
    /// </summary>
    public partial class FrmAboutUs : Form
    {
        public FrmAboutUs()
        {
            this.InitializeComponent();
        }

        private void FrmAboutUs_Load(object sender, EventArgs e)
        {
            this.lblName.Text = Application.ProductName;
            // ProductVersion carries the build's source revision after a "+", so the assembly
            // version is shown instead.
            this.lblVersion.Text = "版本：" + typeof(FrmAboutUs).Assembly.GetName().Version.ToString();
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
