using System;
using System.Windows.Forms;

namespace DockSample
{
    /// <summary>
    /// Shows this machine's code and stores an entered registration code in the registry. The
    /// code is only stored here; nothing checks it and ProBase.intReg is left as it is.
    /// </summary>
    public partial class FrmRegister : Form
    {
        public FrmRegister()
        {
            this.InitializeComponent();
        }

        private void FrmRegister_Load(object sender, EventArgs e)
        {
            // The machine code is the processor id followed by the board serial, each ending in
            // a comma as CommonFunction returns them.
            this.txtMachine.Text = CommonFunction.GetCPUInfo() + CommonFunction.GetMotherBoardSerialNumber();
        }

        /// <summary>
        /// setRegistryKey returns false when the key cannot be written, for example without
        /// administrator rights.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            if (CommonFunction.setRegistryKey(this.txtCode.Text))
            {
                MessageBox.Show("注册码已保存！");
            }
            else
            {
                MessageBox.Show("注册码保存失败！");
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
