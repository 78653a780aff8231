/*
 * Converts a spherical panorama picked by the user into six cube face images by driving an
 * external command-line tool. On load the form stages the tool executables and a license file into
 * a Sys folder under the startup path, setting Status to 1 if a needed source file is absent,
 * which blocks conversion. Picking a file fills txtFile and the preview; the convert button asks
 * for an output name, then ConvertSphereToCube runs the tool through a hidden cmd.exe, advances
 * the shared MainForm.myProcessBar as output lines arrive, and either stamps and saves or moves
 * the faces into the chosen folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace DockSample
{
    public class frmSphere2Cube : Form
    {
        private IContainer components = null;
        private PictureBox pic;
        private Button button1;
        private Button button2;
        private Label label1;
        private TextBox txtFile;
        private Button button4;
        private SaveFileDialog saveFileDialog1;
        /// <summary>
        /// 0 while the tool files are in place; frmSphere2Cube_Load sets 1 when a source copy is
        /// missing, and button1_Click then refuses to convert.
        /// </summary>
        private int Status = 0;

        //构造函数
        public frmSphere2Cube()
        {
            InitializeComponent();

        }

        #region 窗体自动生成的代码

        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSphere2Cube));
            this.pic = new System.Windows.Forms.PictureBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.button4 = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pic)).BeginInit();
            this.SuspendLayout();
            // 
            // pic
            // 
            this.pic.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.pic.Location = new System.Drawing.Point(12, 12);
            this.pic.Name = "pic";
            this.pic.Size = new System.Drawing.Size(500, 250);
            this.pic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic.TabIndex = 0;
            this.pic.TabStop = false;
            this.pic.Click += new System.EventHandler(this.pic_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(345, 282);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "开始转换";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(437, 282);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 2;
            this.button2.Text = "取 消";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 287);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "全景图：";
            // 
            // txtFile
            // 
            this.txtFile.Enabled = false;
            this.txtFile.Location = new System.Drawing.Point(57, 284);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(232, 21);
            this.txtFile.TabIndex = 5;
            // 
            // button4
            // 
            this.button4.Image = global::DockSample.Properties.Resources._1222image032;
            this.button4.Location = new System.Drawing.Point(295, 281);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(23, 26);
            this.button4.TabIndex = 6;
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // frmSphere2Cube
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(528, 319);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.pic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSphere2Cube";
            this.ShowInTaskbar = false;
            this.Text = "球型转换立方体全景图";
            this.Load += new System.EventHandler(this.frmSphere2Cube_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion  

        /// <summary>
        /// 倒转转换
        /// </summary>
        /// <param name="SaveFileDirectory"></param>
        /// <param name="strName"></param>
        private void ConvertSphereToCube(string SaveFileDirectory, string strName) 
        {
            // Runs synchronously on the UI thread, so the form does not respond until the tool's
            // output ends and the faces are written. SaveFileDirectory is the target folder and
            // strName a bare file name such as "pano.jpg".
            MainForm.myProcessBar.Show();
            MainForm.myProcessBar.Increase(10);
            //开启新进程运行命令
            Process runCmd = new Process();
            // A hidden cmd.exe is driven through redirected standard input so the commands written
            // below run in sequence in one shell.
            runCmd.StartInfo.FileName = "cmd.exe";
            runCmd.StartInfo.UseShellExecute = false;
            runCmd.StartInfo.RedirectStandardInput = true;
            runCmd.StartInfo.RedirectStandardOutput = true;
            runCmd.StartInfo.CreateNoWindow = true;
            runCmd.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            // The first command is the drive of the startup path, e.g. "D:" from "D:\App", because
            // cd alone doesn't switch drives in cmd; the next command then changes into the Sys
            // folder where the executable is staged.
            runCmd.Start();

            //写入第一条命令到运行程序
            runCmd.StandardInput.WriteLine(Application.StartupPath.Substring(0, 2));

            //第二条命令
            runCmd.StandardInput.WriteLine("cd " + Application.StartupPath + "\\Sys");

            //输入全景图转换立方体的命令
            string sourceFile = "";
            // Records whether the input was copied into Sys, so that copy can be removed once the
            // faces are written.
            int isCopy = 0;
            int slash;
            //含有空格
            if (txtFile.Text.IndexOf(" ") > 0)
            {
                // A path with a space after its first character is copied into Sys with all spaces
                // stripped from its file name and passed by that bare name, resolved against Sys
                // as the working folder; e.g. "D:\pics\my pano.jpg" becomes Sys\mypano.jpg. Any
                // older file of that name in Sys is deleted first, since File.Copy won't
                // overwrite.
                slash = txtFile.Text.LastIndexOf("\\");
                sourceFile = txtFile.Text.Remove(0, slash + 1);
                sourceFile = sourceFile.Replace(" ", "");
                
                if (File.Exists(Application.StartupPath + "\\Sys\\" + sourceFile)) 
                {
                    File.Delete(Application.StartupPath + "\\Sys\\" + sourceFile);
                }
                File.Copy(txtFile.Text, Application.StartupPath + "\\Sys\\" + sourceFile);
                isCopy = 1;
            }
            else 
            {
                // Without spaces the full path is passed unchanged.
                sourceFile = txtFile.Text;
            }
            // The tool runs in cube6 mode with the source and strName; the code below expects the
            // faces in Sys, named as strName's base name plus _l, _r, _f, _b, _u or _d and its
            // extension.
            runCmd.StandardInput.WriteLine("ktransform.exe cube6 \"" + sourceFile + "\" \"" + strName + "\"");

            //输入退出命令
            runCmd.StandardInput.WriteLine("exit");

            //重定向cmd运行程序的输出
            int reading = 1;
            string line;

            // exit is queued before reading so cmd terminates and standard output reaches its end,
            // which is what stops this loop.
            while (reading == 1)
            {
                line = runCmd.StandardOutput.ReadLine();
                // Each recognised output line, the exact banner line, a line per face made and the
                // echoed exit, advances the shared progress bar by 10.
                if (line == "ktransform 1.0.8.10 (build 2010-05-06)") MainForm.myProcessBar.Increase(10);
                if (line.IndexOf("making front...") >= 0) MainForm.myProcessBar.Increase(10);
                if (line.IndexOf("making right...") >= 0) MainForm.myProcessBar.Increase(10);
                if (line.IndexOf("making back...") >= 0) MainForm.myProcessBar.Increase(10);
                if (line.IndexOf("making up...") >= 0) MainForm.myProcessBar.Increase(10);
                if (line.IndexOf("making down...") >= 0) MainForm.myProcessBar.Increase(10);
                if (line.IndexOf("exit") >= 0) MainForm.myProcessBar.Increase(10);
                if (runCmd.StandardOutput.EndOfStream) 
                {
                    reading = 0;
                }
            }

            //等待退出
            runCmd.WaitForExit();

            //关闭cmd
            runCmd.Close();
            MainForm.myProcessBar.Increase(10);
            //复制文件
            int Locations = strName.LastIndexOf(".");
            // strName is split at its last dot with the dot kept in the extension: "pano.jpg"
            // gives Filestyle ".jpg" and NewFileName "pano".
            string Filestyle = strName.Remove(0, Locations);
            string NewFileName = strName.Substring(0, Locations);

            try
            {
                // Each pass handles one face, in the order of the suffixes _l, _r, _f, _b, _u, _d;
                // the _u face from Sys is written to the target as _t, in both branches.
                for (int i = 0; i < 6; i++) 
                {
                    // When ProBase.intReg is 0 each face is loaded, stamped with a fixed black
                    // caption at (10, 10) and saved into the target folder, leaving the face file
                    // in Sys in place; otherwise the face file is moved there.
                    if (ProBase.intReg == 0)
                    {
                    Image myImage = null;
                    if (i == 0)
                    {
                        myImage = Image.FromFile(Application.StartupPath + "\\Sys\\" + NewFileName + "_l" + Filestyle);
                    }
                    if (i == 1)
                    {
                        myImage = Image.FromFile(Application.StartupPath + "\\Sys\\" + NewFileName + "_r" + Filestyle);
                    }
                    if (i == 2)
                    {
                        myImage = Image.FromFile(Application.StartupPath + "\\Sys\\" + NewFileName + "_f" + Filestyle);
                    }
                    if (i == 3)
                    {
                        myImage = Image.FromFile(Application.StartupPath + "\\Sys\\" + NewFileName + "_b" + Filestyle);
                    }
                    if (i == 4)
                    {
                        myImage = Image.FromFile(Application.StartupPath + "\\Sys\\" + NewFileName + "_u" + Filestyle);
                    }
                    if (i == 5)
                    {
                        myImage = Image.FromFile(Application.StartupPath + "\\Sys\\" + NewFileName + "_d" + Filestyle);
                    }

                    try
                    {
                        Graphics gp = Graphics.FromImage(myImage);
                        gp.DrawImage(myImage, 0, 0, myImage.Width, myImage.Height);
                        Font font = new Font("微软雅黑", 32, FontStyle.Regular);
                        Brush brush = new SolidBrush(Color.Black);//颜色设置
                        gp.DrawString("全景漫游者", font, brush, 10, 10);
                        gp.Dispose();
                        font.Dispose();
                        brush.Dispose();
                        // Save writes to the target folder rather than to the Sys file myImage
                        // still holds open, so it can run before the image is disposed.
                        if (i == 0)
                        {
                            myImage.Save(SaveFileDirectory + "\\" + NewFileName + "_l" + Filestyle);
                        }
                        if (i == 1)
                        {
                            myImage.Save(SaveFileDirectory + "\\" + NewFileName + "_r" + Filestyle);
                        }
                        if (i == 2)
                        {
                            myImage.Save(SaveFileDirectory + "\\" + NewFileName + "_f" + Filestyle);
                        }
                        if (i == 3)
                        {
                            myImage.Save(SaveFileDirectory + "\\" + NewFileName + "_b" + Filestyle);
                        }
                        if (i == 4)
                        {
                            myImage.Save(SaveFileDirectory + "\\" + NewFileName + "_t" + Filestyle);
                        }
                        if (i == 5)
                        {
                            myImage.Save(SaveFileDirectory + "\\" + NewFileName + "_d" + Filestyle);
                        }
                    }
                    finally
                    {
                        // Image.FromFile keeps the source file locked until the image is disposed,
                        // so it is disposed also when drawing or saving fails.
                        myImage.Dispose();
                    }
                    }
                    else 
                    {
                        // File.Move fails when the destination exists, so any earlier face of the
                        // same name in the target folder is deleted first.
                        if (i == 0)
                        {
                            if (File.Exists(SaveFileDirectory + "\\" + NewFileName + "_l" + Filestyle)) 
                            {
                                File.Delete(SaveFileDirectory + "\\" + NewFileName + "_l" + Filestyle);
                            }
                            File.Move(Application.StartupPath + "\\Sys\\" + NewFileName + "_l" + Filestyle, SaveFileDirectory + "\\" + NewFileName + "_l" + Filestyle);
                        }
                        if (i == 1)
                        {
                            if (File.Exists(SaveFileDirectory + "\\" + NewFileName + "_r" + Filestyle))
                            {
                                File.Delete(SaveFileDirectory + "\\" + NewFileName + "_r" + Filestyle);
                            }
                            File.Move(Application.StartupPath + "\\Sys\\" + NewFileName + "_r" + Filestyle, SaveFileDirectory + "\\" + NewFileName + "_r" + Filestyle);
                        }
                        if (i == 2)
                        {
                            if (File.Exists(SaveFileDirectory + "\\" + NewFileName + "_f" + Filestyle))
                            {
                                File.Delete(SaveFileDirectory + "\\" + NewFileName + "_f" + Filestyle);
                            }
                            File.Move(Application.StartupPath + "\\Sys\\" + NewFileName + "_f" + Filestyle, SaveFileDirectory + "\\" + NewFileName + "_f" + Filestyle);
                        }
                        if (i == 3)
                        {
                            if (File.Exists(SaveFileDirectory + "\\" + NewFileName + "_b" + Filestyle))
                            {
                                File.Delete(SaveFileDirectory + "\\" + NewFileName + "_b" + Filestyle);
                            }
                            File.Move(Application.StartupPath + "\\Sys\\" + NewFileName + "_b" + Filestyle, SaveFileDirectory + "\\" + NewFileName + "_b" + Filestyle);
                        }
                        if (i == 4)
                        {
                            if (File.Exists(SaveFileDirectory + "\\" + NewFileName + "_t" + Filestyle))
                            {
                                File.Delete(SaveFileDirectory + "\\" + NewFileName + "_t" + Filestyle);
                            }
                            File.Move(Application.StartupPath + "\\Sys\\" + NewFileName + "_u" + Filestyle, SaveFileDirectory + "\\" + NewFileName + "_t" + Filestyle);
                        }
                        if (i == 5)
                        {
                            if (File.Exists(SaveFileDirectory + "\\" + NewFileName + "_d" + Filestyle))
                            {
                                File.Delete(SaveFileDirectory + "\\" + NewFileName + "_d" + Filestyle);
                            }
                            File.Move(Application.StartupPath + "\\Sys\\" + NewFileName + "_d" + Filestyle, SaveFileDirectory + "\\" + NewFileName + "_d" + Filestyle);
                        }
                    }
                }
                // Only reached when every face succeeded; a failure to delete the temporary copy
                // is ignored.
                if(isCopy==1)
                {
                    try
                    {
                        File.Delete(Application.StartupPath + "\\Sys\\" + sourceFile);
                    }
                    catch 
                    {
                    }
                }
            }
            catch 
            {
                // Any failure in the face loop, such as a face file the tool didn't produce, ends
                // up here; faces already handled stay written.
                MessageBox.Show("请使用球形全景图！");
            }
            // These three steps run whether or not the faces were written.
            MainForm.myProcessBar.Increase(10);
            MainForm.myProcessBar.Increase(10);
            MainForm.myProcessBar.Increase(10); 

             
        }

        private void button3_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Picks the panorama; txtFile is set before the preview loads, so a file that fails to
        /// load still stays selected for conversion while the previous preview is kept.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "添加图片(*.jpg;*.tif)|*.jpg;*.tif";
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                txtFile.Text = dlg.FileName;
                try
                {
                    // The earlier preview is released once the new one shows, and with it its file.
                    Image old = pic.Image;
                    pic.Image = Image.FromFile(dlg.FileName);
                    if (old != null) old.Dispose();
                }
                catch
                {
                    MessageBox.Show("图片格式错误！");
                }
            }
            dlg.Dispose();
        }

        /// <summary>
        /// 开始转换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            // Status 1 from frmSphere2Cube_Load blocks conversion entirely.
            if (Status == 1)
            {
                MessageBox.Show("暂时不可用，请升级系统！");
            }
            else 
            {
                if (txtFile.Text == "")
                {
                    MessageBox.Show("没有可以转换的全景图！");
                }
                else 
                {
                    SaveFileDialog dlg = new SaveFileDialog();
                    dlg.Filter = "图片文件(*.jpg)|*.jpg|图片文件(*.tif)|*.tif";
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        // The chosen path is split at its last backslash: "D:\out\pano.jpg" gives
                        // folder "D:\out" and FileName "pano.jpg", whose extension becomes that of
                        // every face file; after conversion the folder is opened through the
                        // shell.
                        int slash = dlg.FileName.LastIndexOf("\\");
                        string folder = dlg.FileName.Substring(0, slash);
                        string FileName = dlg.FileName.Remove(0, slash + 1);
                        //全景图转立方体
                        ConvertSphereToCube(folder, FileName);
                        //打开保存的文件夹
                        Process.Start(folder);
                    }
                    dlg.Dispose();
                }
            }

        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region 窗体事件


        /// <summary>
        /// Clicking the preview does the same as button4_Click.
        /// </summary>
        private void pic_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "添加图片(*.jpg;*.tif)|*.jpg;*.tif";
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                txtFile.Text = dlg.FileName;
                try
                {
                    // The earlier preview is released once the new one shows, and with it its file.
                    Image old = pic.Image;
                    pic.Image = Image.FromFile(dlg.FileName);
                    if (old != null) old.Dispose();
                }
                catch 
                {
                    MessageBox.Show("图片格式错误！");
                }
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Stages the tool files in the Sys folder under the startup path, copying from files
        /// shipped beside the executable, and sets Status to 1 whenever a source needed here is
        /// absent.
        /// </summary>
        private void frmSphere2Cube_Load(object sender, EventArgs e)
        {
            if(!Directory.Exists(Application.StartupPath + "\\Sys"))Directory.CreateDirectory(Application.StartupPath + "\\Sys");
            // Only a "32" result from Detect3264 copies 32Systk.exe here when the executable is
            // missing.
            if(!File.Exists(Application.StartupPath + "\\Sys\\ktransform.exe"))
            {
                if (CommonFunction.Detect3264() == "32")
                {
                    if (File.Exists(Application.StartupPath + "\\32Systk.exe"))
                    {
                        File.Copy(Application.StartupPath + "\\32Systk.exe", Application.StartupPath + "\\Sys\\ktransform.exe");
                    }
                    else 
                    {
                        Status = 1;
                    }
                }
            }
            // The license file is copied from tools.txt only when absent, so an existing one is
            // kept.
            if(!File.Exists(Application.StartupPath + "\\Sys\\krpanotools.license"))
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
            // On a "64" result, the 64.txt marker in Sys means the 64-bit executables were already
            // installed; without it both executables are deleted and recopied from 64Systk.exe and
            // 64Syst.exe.
            if (CommonFunction.Detect3264() == "64")
            {
                if (!File.Exists(Application.StartupPath + "\\Sys\\64.txt"))
                {  
                    if (File.Exists(Application.StartupPath + "\\Sys\\kcube2sphere.exe")) 
                    {
                        File.Delete(Application.StartupPath + "\\Sys\\kcube2sphere.exe");
                    }
                    if (File.Exists(Application.StartupPath + "\\Sys\\ktransform.exe"))
                    {
                        File.Delete(Application.StartupPath + "\\Sys\\ktransform.exe");
                    }
                    if (File.Exists(Application.StartupPath + "\\64Systk.exe"))
                    {
                        File.Copy(Application.StartupPath + "\\64Systk.exe", Application.StartupPath + "\\Sys\\ktransform.exe");
                    }
                    else 
                    {
                        Status = 1;
                    }
                    if (File.Exists(Application.StartupPath + "\\64Syst.exe"))
                    {
                        File.Copy(Application.StartupPath + "\\64Syst.exe", Application.StartupPath + "\\Sys\\kcube2sphere.exe");
                    }
                    else 
                    {
                        Status = 1;
                    }
                    // The marker is written only while Status is still 0, so a setup with any
                    // missing source, including the license step above, is retried on the next
                    // load.
                    if (Status == 0)File.Create(Application.StartupPath + "\\Sys\\64.txt").Close();
                }

            }
            if (Status == 1)
            {
                MessageBox.Show("暂时不可用，请升级系统！");
            }
        }

        #endregion
    }
}
