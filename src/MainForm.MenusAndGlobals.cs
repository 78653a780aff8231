/*
 * Handles the main window's menu and toolbar clicks and declares the static state that the rest of
 * the editor shares through MainForm. Web links, help and update items start outside processes or
 * the shell, and any failure there is ignored. Edit items forward to the DummyDoc that is active
 * in the dock panel. The two Flash export items fill in ProBase's output settings before calling
 * BuildSwf. The static fields at the end hold every placed control and property object, together
 * with the running counts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Security.Permissions;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Drawing;
using System.Management;
using AxShockwaveFlashObjects;


namespace DockSample
{
    public partial class MainForm : Form
    {

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Application.Exit closes every open form in the application, not just this one.
            Application.Exit();
        }


        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This clears the project through ProBase at once, with no prompt to save or confirm
            // first.
            ProBase.ResetProject();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmAboutUs aa = new FrmAboutUs();
            // Passing this as the owner keeps the dialog modal over the main window and centred
            // relative to it.
            aa.ShowDialog(this);
        }

        /// <summary>
        /// Two steps: first try iexplore.exe with the page address as its argument. If that start
        /// throws, for example because the executable cannot be found, hand the address to
        /// Process.Start so the shell opens it in the default handler. An error from the second
        /// attempt is swallowed, so the click then does nothing visible.
        /// </summary>
        private void menuWorks_Click(object sender, EventArgs e)
        {
            try
            {
                Process myprocess = new Process();
                string myurl = "http://www.panotour.example/360/index.html";

                myprocess.StartInfo.FileName = "iexplore.exe";
                myprocess.StartInfo.Arguments = myurl;
                myprocess.Start();

            }
            catch (Exception o)
            {
                try
                {
                    System.Diagnostics.Process.Start("http://www.panotour.example/360/index.html");
                }
                catch (Exception io)
                {

                }
            }
        }


        private void menuUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                // The updater is looked for in the folder the application started from, and a
                // missing file raises no message.
                System.Diagnostics.Process.Start(Application.StartupPath + "\\AutoUpdate.exe");
            }
            catch (Exception o)
            {
            }
        }

        private void indexToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmRegister aa = new FrmRegister();
            // The register dialog is shown modally with the main window as its owner.
            aa.ShowDialog(this);

        }

        /// <summary>
        /// Same two-step launch as menuWorks_Click, aimed at the site's home page.
        /// </summary>
        private void menuWebsite_Click(object sender, EventArgs e)
        {
            try
            {
                Process myprocess = new Process();
                string myurl = "http://www.panotour.example";


                myprocess.StartInfo.FileName = "iexplore.exe";
                myprocess.StartInfo.Arguments = myurl;
                myprocess.Start();

            }
            catch (Exception o)
            {
                // This fallback runs only when starting iexplore.exe threw.
                try
                {
                    System.Diagnostics.Process.Start("http://www.panotour.example");
                }
                catch (Exception io)
                {

                }
            }

        }

        /// <summary>
        /// This uses the same browser-then-shell launch as menuWorks_Click, with the purchase page
        /// as the target.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                Process myprocess = new Process();
                string myurl = "http://www.panotour.example/360/buy.aspx";


                myprocess.StartInfo.FileName = "iexplore.exe";
                myprocess.StartInfo.Arguments = myurl;
                myprocess.Start();

            }
            catch (Exception o)
            {
                try
                {
                    System.Diagnostics.Process.Start("http://www.panotour.example/360/buy.aspx");
                }
                catch (Exception io)
                {

                }
            }
        }

        /// <summary>
        /// The active document pane must hold a DummyDoc. If it holds other content the cast
        /// throws, and if no pane is active the member access throws.
        /// </summary>
        private void menuDelete_Click(object sender, EventArgs e)
        {
            ((DummyDoc)dockPanel.ActiveDocumentPane.ActiveContent).Delete();
        }

        /// <summary>
        /// Paste, Copy and Cut pass the original sender and arguments on to the DummyDoc's own
        /// context-menu handlers, so menu and context menu act the same way.
        /// </summary>
        private void MenuPaste_Click(object sender, EventArgs e)
        {
            ((DummyDoc)dockPanel.ActiveDocumentPane.ActiveContent).menuItemPaste_Click(sender, e);
        }




        private void MenuCopy_Click(object sender, EventArgs e)
        {
            ((DummyDoc)dockPanel.ActiveDocumentPane.ActiveContent).menuItemCopy_Click(sender, e);
        }

        private void MenuCut_Click(object sender, EventArgs e)
        {
            ((DummyDoc)dockPanel.ActiveDocumentPane.ActiveContent).menuItemCut_Click(sender, e);
        }

        /// <summary>
        /// Export is offered only when at least one panorama image exists. The path, its directory
        /// and the player version are all assigned to ProBase before BuildSwf is called.
        /// </summary>
        private void toolSwf_Click(object sender, EventArgs e)
        {
            if (ProBase.PanoImages.Count > 0)
            {
                SaveFileDialog sd1 = new SaveFileDialog();
                sd1.Filter = "Flash文件(*.swf)|*.swf";
                sd1.FilterIndex = 1;
                if (sd1.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // SaveFile is set before BuildSwf runs, so the error message below can
                        // name the chosen path.
                        ProBase.SaveFile = sd1.FileName;
                        // The directory is everything before the last separator (a backslash
                        // on Windows, "/" on Linux). For example, "C:\tours\a.swf" gives "C:\tours".
                        int index = sd1.FileName.LastIndexOf(Path.DirectorySeparatorChar);
                        // If the name contained no separator, index would be -1 and Substring
                        // would throw. The catch below would then show the same error message.
                        ProBase.SaveFileDirectory = sd1.FileName.Substring(0, index);
                        // Version 9 is the only difference from toolFlash_Click, which sets 10.
                        ProBase.FlashPlayer = 9;
                        // Any exception from BuildSwf produces the same "file in use" message,
                        // whatever the real cause was.
                        BuildSwf();

                    }
                    catch (Exception ex)
                    {
                        string str = ex.Message;
                        MessageBox.Show("抱歉！生成flash文件(" + ProBase.SaveFile + ")出错。文件被占用");
                    }


                }
            }
            else
            {
                // This is reached when PanoImages is empty, and no save dialog is opened.
                MessageBox.Show("抱歉！没有全景图可用利用。");
            }
        }

        private void testToolStripMenuItem_Click(object sender, EventArgs e)
        {


        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }




        //全局栏菜单点击事件


        private void editMenu_Click(object sender, EventArgs e)
        {

        }


        #region 菜单栏菜单点击事件



        private void MenuHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // The shell opens the help file from the startup folder with its associated
                // viewer, and a missing file is ignored.
                System.Diagnostics.Process.Start(Application.StartupPath + "\\Help.chm");
            }
            catch (Exception o)
            {

            }

        }

        private void VideoHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // The video is opened only if it exists beside the executable.
                if (File.Exists(Application.StartupPath + "\\全景漫游者视频帮助.flv"))
                {
                    System.Diagnostics.Process.Start(Application.StartupPath + "\\全景漫游者视频帮助.flv");
                }
                else
                {
                    // If the video is missing, the updater is started instead, the same program
                    // that menuUpdate_Click launches.
                    System.Diagnostics.Process.Start(Application.StartupPath + "\\AutoUpdate.exe");
                }
            }
            catch (Exception o)
            {

            }
        }


        private void Cube2SphereMenu_Click(object sender, EventArgs e)
        {
            // These converter and update forms are modal but get no owner, unlike the about and
            // register dialogs.
            frmCube2Sphere myfrmCube2Sphere = new frmCube2Sphere();
            myfrmCube2Sphere.ShowDialog();
        }

        private void Sphere2CubeMenu_Click(object sender, EventArgs e)
        {
            frmSphere2Cube myfrmSphere2Cube = new frmSphere2Cube();
            myfrmSphere2Cube.ShowDialog();
        }

        private void UpdatePanoMenu_Click(object sender, EventArgs e)
        {
            frmUpdatePano myfrmUpdatePano = new frmUpdatePano();
            myfrmUpdatePano.ShowDialog();
        }

        /// <summary>
        /// This follows the same flow as toolSwf_Click but sets FlashPlayer to 10. Here the
        /// exception object is not captured at all.
        /// </summary>
        private void toolFlash_Click(object sender, EventArgs e)
        {
            if (ProBase.PanoImages.Count > 0)
            {
                SaveFileDialog sd1 = new SaveFileDialog();
                sd1.Filter = "Flash文件(*.swf)|*.swf";
                sd1.FilterIndex = 1;
                if (sd1.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        ProBase.SaveFile = sd1.FileName;
                        // For example, "D:\out\tour.swf" gives SaveFileDirectory "D:\out" (the
                        // separator is "/" on Linux).
                        int index = sd1.FileName.LastIndexOf(Path.DirectorySeparatorChar);
                        // Everything before the last separator becomes the output directory.
                        ProBase.SaveFileDirectory = sd1.FileName.Substring(0, index);
                        ProBase.FlashPlayer = 10;
                        BuildSwf();

                    }
                    catch (Exception)
                    {
                        MessageBox.Show("抱歉！生成flash文件(" + ProBase.SaveFile + ")出错。文件被占用");
                    }


                }
            }
            else
            {
                MessageBox.Show("抱歉！没有全景图可用利用。");
            }
        }




        #endregion


        /// <summary>
        /// These are static, so one value is shared program-wide through MainForm.VideoStatus and
        /// MainForm.PicStatus, and both start at 0.
        /// </summary>
        public static int VideoStatus = 0; //是否允许全景图窗口进行视频播放
        public static int PicStatus = 0; //是否允许全景图窗口进行图片显示


    #region 全局变量定义

        /// <summary>
        /// Each static instance is created once, when the MainForm type is initialized, and the
        /// same object is seen by every MainForm instance and by any code that names MainForm
        /// directly.
        /// </summary>
        public static Panel picView = new Panel();//PanoPictureViewer 
        public static PictureBox picView1 = new PictureBox();//PanoPictureViewer.picView1预览框控件 
        public static ProFrame ProFrame1 = new ProFrame();//公用属性
        public static ProMap ProMap = new ProMap();//地图属性
        public static DummySolutionExplorer m_solutionExplorer = new DummySolutionExplorer();//控制面板
        public static DummyPropertyWindow m_propertyWindow = new DummyPropertyWindow();
        public static DummyToolbox m_toolbox = new DummyToolbox();//工具箱
        public static DummyDoc dummyDoc = new DummyDoc();//栏目
        public static ProMovie ProMovie = new ProMovie();
        public static ProPano ProPano = new ProPano();//窗体属性
        public static ProThum ProThum = new ProThum();//缩略图属性
        /// <summary>
        /// The per-item arrays have a fixed length of 1000. Their slots stay null until filled
        /// elsewhere, and any index of 1000 or more throws IndexOutOfRangeException.
        /// </summary>
        public static PictureBox[] ctrThumImage = new PictureBox[1000];//保存缩略图
        /// <summary>
        /// The Flash ActiveX wrapper is constructed here at type initialization, so it exists
        /// before any form has loaded.
        /// </summary>
        public static AxShockwaveFlashObjects.AxShockwaveFlash _flashControl = new AxShockwaveFlashObjects.AxShockwaveFlash();//flash控件
        public static ProSound ProSound = new ProSound();
        public static PictureBox Sound = new PictureBox();
        public static PictureBox PicMap = new PictureBox();//地图
        public static Panel ctrThum = new Panel();//容器 
        public static PictureBox[] Pic = new PictureBox[1000];//保存万能component
        public static ProPic[] ProPic = new ProPic[1000];//保存图片文件属性
        public static PictureBox[] Swf = new PictureBox[1000];//保存控件
        public static ProSwf[] ProSwf = new ProSwf[1000];//保存flash文件属性
        public static ProVideo[] ProVideo = new ProVideo[1000];
        public static PictureBox[] Video = new PictureBox[1000];
        /// <summary>
        /// PPanel holds only 6 panels, unlike the 1000-slot arrays around it.
        /// </summary>
        public static Panel[] PPanel = new Panel[6];//保存对折窗口
        public static RichTextBox[] RTextBox = new RichTextBox[1000];//保存标记文本
        public static ProText[] ProText = new ProText[1000];//保存标记文件属性 
        public static PictureBox[] PHotspot = new PictureBox[1000];
        public static ProHotspot[] ProHotspot = new ProHotspot[1000];//保存热点属性 
        /// <summary>
        /// Old-style hotspot properties are kept in their own array, separate from ProHotspot.
        /// </summary>
        public static ProHotspot1[] ProHotspot1 = new ProHotspot1[1000];//保存旧的热点属性 
        public static PictureBox[] PDirect = new PictureBox[1000];
        public static Prodirect[] ProDirect = new Prodirect[1000];//保存方向自动旋转属性
        public static DummyDoc dummyDoc1 = new DummyDoc();
        public static DummyDoc dummyDoc2 = new DummyDoc();
        public static PictureBox PPano = new PictureBox();
        public static ProPanoImage[] ProPanoImage = new ProPanoImage[1000];
        public static PictureBox[] BButton = new PictureBox[1000];
        public static ProButton[] ProButton = new ProButton[1000];
        public static ProButton1[] ProButton1 = new ProButton1[1000];
        public static PictureBox[] Ulabel = new PictureBox[1000];
        public static ProLabel[] ProLabel = new ProLabel[1000];
        public static ProCube[] ProCube = new ProCube[1000];
        public static ProShiPingQiang[] ProShiPingQiang = new ProShiPingQiang[1000];
        public static PictureBox[] ShiPingQiang = new PictureBox[1000];
        public static ProPicWall[] ProPicWall = new ProPicWall[1000];
        public static PictureBox[] PicWall = new PictureBox[1000];

        /// <summary>
        /// The counts start at 0 and are static, so they are never reset when a MainForm is
        /// created.
        /// </summary>
        public static int PicID = 0;//保存图片控件个数 
        public static int RTextID = 0;//保存标记文本个数
        public static int HotID = 0;//保存热点数

        public static int DirectID = 0; //保存自动方向个数

        public static int SwfID = 0;//保存flash个数 
        public static int VideoID = 0;


        /// <summary>
        /// Unlike the other counts, this one starts at 3.
        /// </summary>
        public static int thumImageID = 3; //保存加载图片个数


        public static int QiangID = 0;
        public static int PicWallID = 0;
        public static int ButID = 0;
        public static int LabID = 0;


        #endregion


        /// <summary>
        /// A single progress-bar form is created up front and shared, so every use refers to the
        /// same instance.
        /// </summary>
        public static frmProcessBar myProcessBar = new frmProcessBar();


    }





   

  
}
