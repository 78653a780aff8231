namespace DockSample
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public MainForm()
        {
            InitializeComponent();
            this.dockPanel.Theme = new DockTheme();
            LoadDefaultImage();

            m_solutionExplorer.Show(dockPanel, WeifenLuo.WinFormsUI.Docking.DockState.DockLeft);
            m_toolbox.Show(dockPanel, WeifenLuo.WinFormsUI.Docking.DockState.DockLeft);
            m_propertyWindow.Show(dockPanel);
            // The dock pane sizes the documents; AutoSize left on makes Mono resize them for ~40 s.
            dummyDoc.AutoSize = dummyDoc1.AutoSize = dummyDoc2.AutoSize = false;
            dummyDoc.Text = "主界面设计";
            dummyDoc.Show(dockPanel, WeifenLuo.WinFormsUI.Docking.DockState.Document);
            dummyDoc1.Text = "设计热点";
            dummyDoc1.Show(dockPanel, WeifenLuo.WinFormsUI.Docking.DockState.Document);
            dummyDoc2.Text = "设计地图视角";
            dummyDoc2.Show(dockPanel, WeifenLuo.WinFormsUI.Docking.DockState.Document);
            dummyDoc.Activate();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dockPanel = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCut = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.Cube2SphereMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.Sphere2CubeMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.UpdatePanoMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.VideoHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuWebsite = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWorks = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.indexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.toolSwf = new System.Windows.Forms.ToolStripButton();
            this.toolFlash = new System.Windows.Forms.ToolStripButton();
            this.mainMenu.SuspendLayout();
            this.toolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // dockPanel
            // 
            this.dockPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanel.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingWindow;
            this.dockPanel.Location = new System.Drawing.Point(0, 49);
            this.dockPanel.Name = "dockPanel";
            this.dockPanel.Size = new System.Drawing.Size(1024, 695);
            this.dockPanel.TabIndex = 0;
            // 
            // mainMenu
            // 
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenu,
            this.editMenu,
            this.toolsMenu,
            this.helpMenu});
            this.mainMenu.Location = new System.Drawing.Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Size = new System.Drawing.Size(1024, 24);
            this.mainMenu.TabIndex = 1;
            // 
            // fileMenu
            // 
            this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Text = "文件(&F)";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.newToolStripMenuItem.Text = "新建(&N)";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "退出(&X)";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editMenu
            // 
            this.editMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuCut,
            this.MenuCopy,
            this.MenuPaste,
            this.menuDelete});
            this.editMenu.Name = "editMenu";
            this.editMenu.Text = "编辑(&E)";
            this.editMenu.Click += new System.EventHandler(this.editMenu_Click);
            // 
            // MenuCut
            // 
            this.MenuCut.Name = "MenuCut";
            this.MenuCut.Text = "剪切(&T)";
            this.MenuCut.Click += new System.EventHandler(this.MenuCut_Click);
            // 
            // MenuCopy
            // 
            this.MenuCopy.Name = "MenuCopy";
            this.MenuCopy.Text = "复制(&C)";
            this.MenuCopy.Click += new System.EventHandler(this.MenuCopy_Click);
            // 
            // MenuPaste
            // 
            this.MenuPaste.Name = "MenuPaste";
            this.MenuPaste.Text = "粘贴(&P)";
            this.MenuPaste.Click += new System.EventHandler(this.MenuPaste_Click);
            // 
            // menuDelete
            // 
            this.menuDelete.Name = "menuDelete";
            this.menuDelete.Text = "删除(&D)";
            this.menuDelete.Click += new System.EventHandler(this.menuDelete_Click);
            // 
            // toolsMenu
            // 
            this.toolsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Cube2SphereMenu,
            this.Sphere2CubeMenu,
            this.UpdatePanoMenu});
            this.toolsMenu.Name = "toolsMenu";
            this.toolsMenu.Text = "工具(&T)";
            // 
            // Cube2SphereMenu
            // 
            this.Cube2SphereMenu.Name = "Cube2SphereMenu";
            this.Cube2SphereMenu.Text = "立方体转球面";
            this.Cube2SphereMenu.Click += new System.EventHandler(this.Cube2SphereMenu_Click);
            // 
            // Sphere2CubeMenu
            // 
            this.Sphere2CubeMenu.Name = "Sphere2CubeMenu";
            this.Sphere2CubeMenu.Text = "球面转立方体";
            this.Sphere2CubeMenu.Click += new System.EventHandler(this.Sphere2CubeMenu_Click);
            // 
            // UpdatePanoMenu
            // 
            this.UpdatePanoMenu.Name = "UpdatePanoMenu";
            this.UpdatePanoMenu.Text = "更新全景图";
            this.UpdatePanoMenu.Click += new System.EventHandler(this.UpdatePanoMenu_Click);
            // 
            // helpMenu
            // 
            this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuHelp,
            this.VideoHelp,
            this.toolStripSeparator2,
            this.menuWebsite,
            this.menuWorks,
            this.toolStripMenuItem1,
            this.toolStripSeparator3,
            this.menuUpdate,
            this.indexToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpMenu.Name = "helpMenu";
            this.helpMenu.Text = "帮助(&H)";
            // 
            // MenuHelp
            // 
            this.MenuHelp.Name = "MenuHelp";
            this.MenuHelp.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.MenuHelp.Text = "帮助";
            this.MenuHelp.Click += new System.EventHandler(this.MenuHelp_Click);
            // 
            // VideoHelp
            // 
            this.VideoHelp.Name = "VideoHelp";
            this.VideoHelp.Text = "视频帮助";
            this.VideoHelp.Click += new System.EventHandler(this.VideoHelp_Click);
            // 
            // menuWebsite
            // 
            this.menuWebsite.Name = "menuWebsite";
            this.menuWebsite.Text = "访问网站";
            this.menuWebsite.Click += new System.EventHandler(this.menuWebsite_Click);
            // 
            // menuWorks
            // 
            this.menuWorks.Name = "menuWorks";
            this.menuWorks.Text = "全景作品";
            this.menuWorks.Click += new System.EventHandler(this.menuWorks_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Text = "购买";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // menuUpdate
            // 
            this.menuUpdate.Name = "menuUpdate";
            this.menuUpdate.Text = "在线更新";
            this.menuUpdate.Click += new System.EventHandler(this.menuUpdate_Click);
            // 
            // indexToolStripMenuItem
            // 
            this.indexToolStripMenuItem.Name = "indexToolStripMenuItem";
            this.indexToolStripMenuItem.Text = "注册";
            this.indexToolStripMenuItem.Click += new System.EventHandler(this.indexToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Text = "关于(&A)";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolBar
            // 
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolSwf,
            this.toolFlash});
            this.toolBar.Location = new System.Drawing.Point(0, 24);
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = new System.Drawing.Size(1024, 25);
            this.toolBar.TabIndex = 2;
            // 
            // toolSwf
            // 
            this.toolSwf.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolSwf.Name = "toolSwf";
            this.toolSwf.Text = "生成Flash(播放器9)";
            this.toolSwf.Click += new System.EventHandler(this.toolSwf_Click);
            // 
            // toolFlash
            // 
            this.toolFlash.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolFlash.Name = "toolFlash";
            this.toolFlash.Text = "生成Flash(播放器10)";
            this.toolFlash.Click += new System.EventHandler(this.toolFlash_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 744);
            this.Controls.Add(this.dockPanel);
            this.Controls.Add(this.toolBar);
            this.Controls.Add(this.mainMenu);
            this.MainMenuStrip = this.mainMenu;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "全景图设计";
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public WeifenLuo.WinFormsUI.Docking.DockPanel dockPanel;
        private System.Windows.Forms.MenuStrip mainMenu;
        private System.Windows.Forms.ToolStripMenuItem fileMenu;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editMenu;
        private System.Windows.Forms.ToolStripMenuItem MenuCut;
        private System.Windows.Forms.ToolStripMenuItem MenuCopy;
        private System.Windows.Forms.ToolStripMenuItem MenuPaste;
        private System.Windows.Forms.ToolStripMenuItem menuDelete;
        private System.Windows.Forms.ToolStripMenuItem toolsMenu;
        private System.Windows.Forms.ToolStripMenuItem Cube2SphereMenu;
        private System.Windows.Forms.ToolStripMenuItem Sphere2CubeMenu;
        private System.Windows.Forms.ToolStripMenuItem UpdatePanoMenu;
        private System.Windows.Forms.ToolStripMenuItem helpMenu;
        private System.Windows.Forms.ToolStripMenuItem MenuHelp;
        private System.Windows.Forms.ToolStripMenuItem VideoHelp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem menuWebsite;
        private System.Windows.Forms.ToolStripMenuItem menuWorks;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem menuUpdate;
        private System.Windows.Forms.ToolStripMenuItem indexToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolBar;
        private System.Windows.Forms.ToolStripButton toolSwf;
        private System.Windows.Forms.ToolStripButton toolFlash;
    }
}
