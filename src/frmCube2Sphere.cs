using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace DockSample
{
    /// <summary>
    /// Joins six cube faces into one spherical panorama by driving kcube2sphere.exe from the Sys
    /// folder under the startup path. The converter is installed there by frmSphere2Cube's Load on
    /// a 64-bit system, the license file by either Load. Status 1 means one of them is missing,
    /// and conversion is then refused.
    /// </summary>
    public partial class frmCube2Sphere : Form
    {
        /// <summary>
        /// 0 means ready and 1 means unavailable. Only the Load handler ever sets it to 1.
        /// </summary>
        private int Status = 0;

        public frmCube2Sphere()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Each browse handler opens its own dialog with the image filter. Cancelling leaves the
        /// path that was already in the box.
        /// </summary>
        private void cmdUP_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Filter = "添加图片(*.jpg;*.tif)|*.jpg;*.tif";

            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                this.txtUP.Text = openFileDialog1.FileName;
            }
        }

        private void cmdBottom_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Filter = "添加图片(*.jpg;*.tif)|*.jpg;*.tif";

            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                this.txtBottom.Text = openFileDialog1.FileName;
            }
        }

        private void cmdLeft_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Filter = "添加图片(*.jpg;*.tif)|*.jpg;*.tif";

            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                this.txtLeft.Text = openFileDialog1.FileName;
            }
        }

        private void cmdRight_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Filter = "添加图片(*.jpg;*.tif)|*.jpg;*.tif";

            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                this.txtRight.Text = openFileDialog1.FileName;
            }
        }

        private void cmdFront_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Filter = "添加图片(*.jpg;*.tif)|*.jpg;*.tif";

            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                this.txtFront.Text = openFileDialog1.FileName;
            }
        }

        private void cmdBack_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Filter = "添加图片(*.jpg;*.tif)|*.jpg;*.tif";

            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                this.txtBack.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// 开始转换
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            // Status was set by the Load handler when the tools were not in place.
            if (Status == 1)
            {
                MessageBox.Show("暂时不可用，请升级系统！");
                return;
            }
            // The faces are checked in the order up, bottom, left, right, front, back, as in
            // frmCube. Only the first empty one is reported.
            if (this.txtUP.Text == "")
            {
                MessageBox.Show("请添加上边的图片！");
            }
            else if (this.txtBottom.Text == "")
            {
                MessageBox.Show("请添加下边的图片！");
            }
            else if (this.txtLeft.Text == "")
            {
                MessageBox.Show("请添加左边的图片！");
            }
            else if (this.txtRight.Text == "")
            {
                MessageBox.Show("请添加右边的图片！");
            }
            else if (this.txtFront.Text == "")
            {
                MessageBox.Show("请添加前面的图片！");
            }
            else if (this.txtBack.Text == "")
            {
                MessageBox.Show("请添加后面的图片！");
            }
            else
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "图片文件(*.jpg)|*.jpg|图片文件(*.tif)|*.tif";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    string SavePath = Path.GetDirectoryName(dlg.FileName);
                    string FileName = Path.GetFileName(dlg.FileName);
                    //立方体转全景图
                    ConvertCubeToSphere(SavePath, FileName);
                    //打开保存的文件夹
                    Process.Start(SavePath);
                }
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 立方体转换全景图
        /// </summary>
        /// <param name="SaveFileDirectory">保存的文件夹</param>
        /// <param name="strName">保存的文件名</param>
        private void ConvertCubeToSphere(string SaveFileDirectory, string strName)
        {
            MainForm.myProcessBar.Show();
            MainForm.myProcessBar.Increase(10);
            //开启新进程运行命令
            Process runCmd = new Process();
            runCmd.StartInfo.FileName = "cmd.exe";
            runCmd.StartInfo.UseShellExecute = false;
            runCmd.StartInfo.RedirectStandardInput = true;
            runCmd.StartInfo.RedirectStandardOutput = true;
            runCmd.StartInfo.CreateNoWindow = true;
            runCmd.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            runCmd.Start();

            runCmd.StandardInput.WriteLine(Application.StartupPath.Substring(0, 2));
            runCmd.StandardInput.WriteLine("cd " + Application.StartupPath + "\\Sys");

            // The faces go in the order left, front, right, back, up, down; the converter writes
            // the panorama under strName into Sys.
            runCmd.StandardInput.WriteLine("kcube2sphere.exe \"" + txtLeft.Text + "\" \"" + txtFront.Text + "\" \"" + txtRight.Text + "\" \"" + txtBack.Text + "\" \"" + txtUP.Text + "\" \"" + txtBottom.Text + "\" -o=\"" + strName + "\"");

            //输入退出命令
            runCmd.StandardInput.WriteLine("exit");
            runCmd.StandardOutput.ReadToEnd();

            //等待退出
            runCmd.WaitForExit();
            runCmd.Close();
            MainForm.myProcessBar.Increase(10);

            string SysFile = Application.StartupPath + "\\Sys\\" + strName;
            string SaveFile = SaveFileDirectory + "\\" + strName;
            try
            {
                // As in frmSphere2Cube: when intReg is 0 the caption is drawn at (10,10) and the
                // picture saved to the target folder; otherwise it is moved unchanged.
                if (ProBase.intReg == 0)
                {
                    Image myImage = Image.FromFile(SysFile);
                    Graphics gp = Graphics.FromImage(myImage);
                    Font font = new Font("微软雅黑", 32, FontStyle.Regular);
                    Brush brush = new SolidBrush(Color.Black);//颜色设置
                    gp.DrawString(Application.ProductName, font, brush, 10, 10);
                    gp.Dispose();
                    myImage.Save(SaveFile);
                    myImage.Dispose();
                }
                else
                {
                    if (File.Exists(SaveFile))
                    {
                        File.Delete(SaveFile);
                    }
                    File.Move(SysFile, SaveFile);
                }
            }
            catch
            {
                MessageBox.Show("请使用立方体全景图！");
            }
            // These steps complete the bar whether or not the picture was placed.
            for (int i = 0; i < 8; i++)
            {
                MainForm.myProcessBar.Increase(10);
            }
        }

        /// <summary>
        /// Checks the Sys folder: the converter and the license file. The license is copied from
        /// tools.txt as frmSphere2Cube does; any missing file sets Status to 1.
        /// </summary>
        private void frmCube2Sphere_Load(object sender, EventArgs e)
        {
            if (!Directory.Exists(Application.StartupPath + "\\Sys")) Directory.CreateDirectory(Application.StartupPath + "\\Sys");
            if (!File.Exists(Application.StartupPath + "\\Sys\\kcube2sphere.exe"))
            {
                Status = 1;
            }
            if (!File.Exists(Application.StartupPath + "\\Sys\\krpanotools.license"))
            {
                if (File.Exists(Application.StartupPath + "\\tools.txt"))
                {
                    File.Copy(Application.StartupPath + "\\tools.txt", Application.StartupPath + "\\Sys\\krpanotools.license");
                }
                else
                {
                    Status = 1;
                }
            }
            if (Status == 1)
            {
                MessageBox.Show("暂时不可用，请升级系统！");
            }
        }
    }
}
