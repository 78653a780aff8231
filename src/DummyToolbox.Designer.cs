namespace DockSample
{
    partial class DummyToolbox
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.btCursor = new System.Windows.Forms.Button();
            this.btMap = new System.Windows.Forms.Button();
            this.btThum = new System.Windows.Forms.Button();
            this.btPic = new System.Windows.Forms.Button();
            this.btText = new System.Windows.Forms.Button();
            this.btDirect = new System.Windows.Forms.Button();
            this.bthot = new System.Windows.Forms.Button();
            this.btLabel = new System.Windows.Forms.Button();
            this.btButton = new System.Windows.Forms.Button();
            this.btSou = new System.Windows.Forms.Button();
            this.btSwf = new System.Windows.Forms.Button();
            this.btVideo = new System.Windows.Forms.Button();
            this.btShiPingQiang = new System.Windows.Forms.Button();
            this.btPicWall = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Controls.Add(this.btPicWall);
            this.panel1.Controls.Add(this.btShiPingQiang);
            this.panel1.Controls.Add(this.btVideo);
            this.panel1.Controls.Add(this.btSwf);
            this.panel1.Controls.Add(this.btSou);
            this.panel1.Controls.Add(this.btButton);
            this.panel1.Controls.Add(this.btLabel);
            this.panel1.Controls.Add(this.bthot);
            this.panel1.Controls.Add(this.btDirect);
            this.panel1.Controls.Add(this.btText);
            this.panel1.Controls.Add(this.btPic);
            this.panel1.Controls.Add(this.btThum);
            this.panel1.Controls.Add(this.btMap);
            this.panel1.Controls.Add(this.btCursor);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(120, 430);
            this.panel1.TabIndex = 0;
            // 
            // btCursor
            // 
            this.btCursor.BackColor = System.Drawing.Color.White;
            this.btCursor.Dock = System.Windows.Forms.DockStyle.Top;
            this.btCursor.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btCursor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btCursor.ForeColor = System.Drawing.Color.DodgerBlue;
            this.btCursor.Location = new System.Drawing.Point(0, 0);
            this.btCursor.Name = "btCursor";
            this.btCursor.Size = new System.Drawing.Size(120, 30);
            this.btCursor.TabIndex = 0;
            this.btCursor.Text = "选择";
            this.btCursor.UseVisualStyleBackColor = false;
            this.btCursor.Click += new System.EventHandler(this.btCursor_Click);
            // 
            // btMap
            // 
            this.btMap.BackColor = System.Drawing.Color.Black;
            this.btMap.Dock = System.Windows.Forms.DockStyle.Top;
            this.btMap.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btMap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btMap.ForeColor = System.Drawing.Color.DodgerBlue;
            this.btMap.Location = new System.Drawing.Point(0, 30);
            this.btMap.Name = "btMap";
            this.btMap.Size = new System.Drawing.Size(120, 30);
            this.btMap.TabIndex = 1;
            this.btMap.Text = "地图";
            this.btMap.UseVisualStyleBackColor = false;
            this.btMap.Click += new System.EventHandler(this.btMap_Click);
            // 
            // btThum
            // 
            this.btThum.BackColor = System.Drawing.Color.Black;
            this.btThum.Dock = System.Windows.Forms.DockStyle.Top;
            this.btThum.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btThum.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btThum.ForeColor = System.Drawing.Color.DodgerBlue;
            this.btThum.Location = new System.Drawing.Point(0, 60);
            this.btThum.Name = "btThum";
            this.btThum.Size = new System.Drawing.Size(120, 30);
            this.btThum.TabIndex = 2;
            this.btThum.Text = "缩略图";
            this.btThum.UseVisualStyleBackColor = false;
            this.btThum.Click += new System.EventHandler(this.btThum_Click);
            // 
            // btPic
            // 
            this.btPic.BackColor = System.Drawing.Color.Black;
            this.btPic.Dock = System.Windows.Forms.DockStyle.Top;
            this.btPic.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btPic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btPic.ForeColor = System.Drawing.Color.DodgerBlue;
            this.btPic.Location = new System.Drawing.Point(0, 90);
            this.btPic.Name = "btPic";
            this.btPic.Size = new System.Drawing.Size(120, 30);
            this.btPic.TabIndex = 3;
            this.btPic.Text = "图片";
            this.btPic.UseVisualStyleBackColor = false;
            this.btPic.Click += new System.EventHandler(this.btPic_Click);
            // 
            // btText
            // 
            this.btText.BackColor = System.Drawing.Color.Black;
            this.btText.Dock = System.Windows.Forms.DockStyle.Top;
            this.btText.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btText.ForeColor = System.Drawing.Color.DodgerBlue;
            this.btText.Location = new System.Drawing.Point(0, 120);
            this.btText.Name = "btText";
            this.btText.Size = new System.Drawing.Size(120, 30);
            this.btText.TabIndex = 4;
            this.btText.Text = "文字";
            this.btText.UseVisualStyleBackColor = false;
            this.btText.Click += new System.EventHandler(this.btText_Click);
            // 
            // btDirect
            // 
            this.btDirect.BackColor = System.Drawing.Color.Black;
            this.btDirect.Dock = System.Windows.Forms.DockStyle.Top;
            this.btDirect.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btDirect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btDirect.ForeColor = System.Drawing.Color.DodgerBlue;
            this.btDirect.Location = new System.Drawing.Point(0, 150);
            this.btDirect.Name = "btDirect";
            this.btDirect.Size = new System.Drawing.Size(120, 30);
            this.btDirect.TabIndex = 5;
            this.btDirect.Text = "视角";
            this.btDirect.UseVisualStyleBackColor = false;
            this.btDirect.Click += new System.EventHandler(this.btDirect_Click);
            // 
            // bthot
            // 
            this.bthot.BackColor = System.Drawing.Color.Black;
            this.bthot.Dock = System.Windows.Forms.DockStyle.Top;
            this.bthot.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.bthot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bthot.ForeColor = System.Drawing.Color.DodgerBlue;
            this.bthot.Location = new System.Drawing.Point(0, 180);
            this.bthot.Name = "bthot";
            this.bthot.Size = new System.Drawing.Size(120, 30);
            this.bthot.TabIndex = 6;
            this.bthot.Text = "热点";
            this.bthot.UseVisualStyleBackColor = false;
            this.bthot.Click += new System.EventHandler(this.bthot_Click);
            // 
            // btLabel
            // 
            this.btLabel.BackColor = System.Drawing.Color.Black;
            this.btLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.btLabel.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btLabel.ForeColor = System.Drawing.Color.DodgerBlue;
            this.btLabel.Location = new System.Drawing.Point(0, 210);
            this.btLabel.Name = "btLabel";
            this.btLabel.Size = new System.Drawing.Size(120, 30);
            this.btLabel.TabIndex = 7;
            this.btLabel.Text = "标签";
            this.btLabel.UseVisualStyleBackColor = false;
            this.btLabel.Click += new System.EventHandler(this.btLabel_Click);
            // 
            // btButton
            // 
            this.btButton.BackColor = System.Drawing.Color.Black;
            this.btButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.btButton.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btButton.ForeColor = System.Drawing.Color.DodgerBlue;
            this.btButton.Location = new System.Drawing.Point(0, 240);
            this.btButton.Name = "btButton";
            this.btButton.Size = new System.Drawing.Size(120, 30);
            this.btButton.TabIndex = 8;
            this.btButton.Text = "按钮";
            this.btButton.UseVisualStyleBackColor = false;
            this.btButton.Click += new System.EventHandler(this.btButton_Click);
            // 
            // btSou
            // 
            this.btSou.BackColor = System.Drawing.Color.Black;
            this.btSou.Dock = System.Windows.Forms.DockStyle.Top;
            this.btSou.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btSou.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSou.ForeColor = System.Drawing.Color.DodgerBlue;
            this.btSou.Location = new System.Drawing.Point(0, 270);
            this.btSou.Name = "btSou";
            this.btSou.Size = new System.Drawing.Size(120, 30);
            this.btSou.TabIndex = 9;
            this.btSou.Text = "声音";
            this.btSou.UseVisualStyleBackColor = false;
            this.btSou.Click += new System.EventHandler(this.btSou_Click);
            // 
            // btSwf
            // 
            this.btSwf.BackColor = System.Drawing.Color.Black;
            this.btSwf.Dock = System.Windows.Forms.DockStyle.Top;
            this.btSwf.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btSwf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSwf.ForeColor = System.Drawing.Color.DodgerBlue;
            this.btSwf.Location = new System.Drawing.Point(0, 300);
            this.btSwf.Name = "btSwf";
            this.btSwf.Size = new System.Drawing.Size(120, 30);
            this.btSwf.TabIndex = 10;
            this.btSwf.Text = "Flash";
            this.btSwf.UseVisualStyleBackColor = false;
            this.btSwf.Click += new System.EventHandler(this.btSwf_Click);
            // 
            // btVideo
            // 
            this.btVideo.BackColor = System.Drawing.Color.Black;
            this.btVideo.Dock = System.Windows.Forms.DockStyle.Top;
            this.btVideo.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btVideo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btVideo.ForeColor = System.Drawing.Color.DodgerBlue;
            this.btVideo.Location = new System.Drawing.Point(0, 330);
            this.btVideo.Name = "btVideo";
            this.btVideo.Size = new System.Drawing.Size(120, 30);
            this.btVideo.TabIndex = 11;
            this.btVideo.Text = "视频";
            this.btVideo.UseVisualStyleBackColor = false;
            this.btVideo.Click += new System.EventHandler(this.btVideo_Click);
            // 
            // btShiPingQiang
            // 
            this.btShiPingQiang.BackColor = System.Drawing.Color.Black;
            this.btShiPingQiang.Dock = System.Windows.Forms.DockStyle.Top;
            this.btShiPingQiang.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btShiPingQiang.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btShiPingQiang.ForeColor = System.Drawing.Color.DodgerBlue;
            this.btShiPingQiang.Location = new System.Drawing.Point(0, 360);
            this.btShiPingQiang.Name = "btShiPingQiang";
            this.btShiPingQiang.Size = new System.Drawing.Size(120, 30);
            this.btShiPingQiang.TabIndex = 12;
            this.btShiPingQiang.Text = "视频墙";
            this.btShiPingQiang.UseVisualStyleBackColor = false;
            this.btShiPingQiang.Click += new System.EventHandler(this.btShiPingQiang_Click);
            // 
            // btPicWall
            // 
            this.btPicWall.BackColor = System.Drawing.Color.Black;
            this.btPicWall.Dock = System.Windows.Forms.DockStyle.Top;
            this.btPicWall.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btPicWall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btPicWall.ForeColor = System.Drawing.Color.DodgerBlue;
            this.btPicWall.Location = new System.Drawing.Point(0, 390);
            this.btPicWall.Name = "btPicWall";
            this.btPicWall.Size = new System.Drawing.Size(120, 30);
            this.btPicWall.TabIndex = 13;
            this.btPicWall.Text = "图片墙";
            this.btPicWall.UseVisualStyleBackColor = false;
            this.btPicWall.Click += new System.EventHandler(this.btPicWall_Click);
            // 
            // DummyToolbox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(120, 430);
            this.Controls.Add(this.panel1);
            this.Name = "DummyToolbox";
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockLeft;
            this.TabText = "工具箱";
            this.Text = "工具箱";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button btCursor;
        public System.Windows.Forms.Button btMap;
        public System.Windows.Forms.Button btThum;
        public System.Windows.Forms.Button btPic;
        public System.Windows.Forms.Button btText;
        public System.Windows.Forms.Button btDirect;
        public System.Windows.Forms.Button bthot;
        public System.Windows.Forms.Button btLabel;
        public System.Windows.Forms.Button btButton;
        public System.Windows.Forms.Button btSou;
        public System.Windows.Forms.Button btSwf;
        public System.Windows.Forms.Button btVideo;
        public System.Windows.Forms.Button btShiPingQiang;
        public System.Windows.Forms.Button btPicWall;
    }
}
