/*
 * Edits the link of the hotspot at ProBase.CurHotspot in a modal dialog, reading and writing the
 * shared static collections MainForm.ProHotspot1 and MainForm.ProHotspot, which must both hold
 * that index before the form loads. Load reads the stored LinkType and lays out the controls for
 * one of four link kinds: panorama, image, video or web address. Changing cbbType switches that
 * layout. cmdOK writes a panorama or web-address choice back and refreshes
 * MainForm.m_propertyWindow. Image and video links are instead passed on through
 * ProBase.CurHotspotImage or ProBase.CurVideo to frmLinkImage or frmVideo from cmdFile, and this
 * dialog closes afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DockSample
{
	public class frmUrlLink : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Holds the web address for URL links or the chosen file path for image and video links;
		/// it starts disabled and only the URL layout enables it.
		/// </summary>
		private System.Windows.Forms.TextBox txtFile;
		private System.Windows.Forms.Button cmdFile;
		/// <summary>
		/// Besides the four standard frame targets, the item "_frame/iframe name" stands for a
		/// custom name that is typed into txtTarget.
		/// </summary>
		private System.Windows.Forms.ComboBox cbbTarget;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.TextBox txtTarget;
		private System.Windows.Forms.ComboBox cbbType;
		private System.Windows.Forms.Label label3;
        /// <summary>
        /// Shares txtFile's location (87,55), so each layout shows only one of the two.
        /// </summary>
        private System.Windows.Forms.ComboBox cbbPano;
        private Label label4;
        private OpenFileDialog openFileDialog1;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmUrlLink()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// Builds the layout from the stored LinkType. Any value other than the four known strings,
		/// null included, falls to the last branch and gets the panorama layout with the first
		/// panorama image preselected.
		/// </summary>
		private void frmUrlLink_Load(object sender, EventArgs e)
		{
			if (MainForm.ProHotspot1[ProBase.CurHotspot].LinkType == "链接全景图")
			{
				cbbType.Text = "链接全景图";
                txtFile.Visible = false;
                cmdFile.Visible = false;
                cbbTarget.Visible = false;
                txtTarget.Visible = false;
                cbbPano.Visible = true;
                label2.Visible = false;
                label4.Text = "选择全景图";
                for (int i = 0; i < ProBase.PanoImages.Count; i++)
                {
                    cbbPano.Items.Add(ProBase.PanoImages[i]);
                }
                // Set after the list is filled so that the stored name appears; a name that is not
                // in the list still shows as text in the editable box.
                cbbPano.Text = MainForm.ProHotspot1[ProBase.CurHotspot].Image;
			}
			else if (MainForm.ProHotspot1[ProBase.CurHotspot].LinkType == "链接网址")
			{
				cbbType.Text = "链接网址";
				if (MainForm.ProHotspot1[ProBase.CurHotspot].LinkType == "链接网址")
				{
					txtFile.Text = MainForm.ProHotspot1[ProBase.CurHotspot].Image;
					// Any stored target outside the four standard names counts as custom. For
					// example, Target "mainFrame" shows "_frame/iframe name" in cbbTarget and
					// "mainFrame" in txtTarget.
					if (MainForm.ProHotspot1[ProBase.CurHotspot].Target != "_blank" &&
						MainForm.ProHotspot1[ProBase.CurHotspot].Target != "_parent" &&
						MainForm.ProHotspot1[ProBase.CurHotspot].Target != "_self" &&
						MainForm.ProHotspot1[ProBase.CurHotspot].Target != "_top")
					{
						cbbTarget.Text = "_frame/iframe name";
						txtTarget.Text = MainForm.ProHotspot1[ProBase.CurHotspot].Target;
						txtTarget.Visible = true;
					}
					else
						cbbTarget.Text = MainForm.ProHotspot1[ProBase.CurHotspot].Target;
				}
				else txtFile.Text = "" ;
				txtFile.Enabled = true;
				txtFile.Visible = true;
				cmdFile.Visible = false;
				cbbTarget.Visible = true;
				if (cbbTarget.SelectedItem.ToString() == "_frame/iframe name")
				{
					txtTarget.Visible = true;
				}
				else
					txtTarget.Visible = false;
				cbbPano.Visible = false ;
                label4.Text = "网址" ;
				label2.Visible = true;

            }
			else if (MainForm.ProHotspot1[ProBase.CurHotspot].LinkType == "链接图片")
			{
				cbbType.Text = "链接图片";
                label4.Text = "选择文件";
                txtFile.Text = MainForm.ProHotspot1[ProBase.CurHotspot].Image;
                cmdFile.Visible = true;
                cbbTarget.Visible = false;
                txtTarget.Visible = false;
                cbbPano.Visible = false;
                label2.Visible = false;
			}
            else if (MainForm.ProHotspot1[ProBase.CurHotspot].LinkType == "链接视频" )
            {
                cbbType.Text = "链接视频";
                txtFile.Text = MainForm.ProHotspot1[ProBase.CurHotspot].Image;
                label4.Text = "选择文件";
                txtFile.Visible = true;
                cmdFile.Visible = true;
                cbbTarget.Visible = false;
                txtTarget.Visible = false;
                cbbPano.Visible = false;
                label2.Visible = false;
            }
            else 
            {
                // If ProBase.PanoImages is empty, the loop does nothing and cbbPano stays empty
                // with no text.
                cbbType.Text = "链接全景图";
                txtFile.Visible = false;
                cmdFile.Visible = false;
                cbbTarget.Visible = false;
                txtTarget.Visible = false;
                cbbPano.Visible = true;
                label2.Visible = false;
                label4.Text = "选择全景图";
                for (int i = 0; i < ProBase.PanoImages.Count; i++)
                {
                    if (i == 0)
                    {
                        // Text is set before the first item is added; the editable box shows it
                        // either way.
                        cbbPano.Text = ProBase.PanoImages[0]; 
                    }
                    cbbPano.Items.Add(ProBase.PanoImages[i]);
                }
			}
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUrlLink));
            this.label2 = new System.Windows.Forms.Label();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.cbbTarget = new System.Windows.Forms.ComboBox();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.txtTarget = new System.Windows.Forms.TextBox();
            this.cbbType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbbPano = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.cmdFile = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 94);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "打开方式";
            // 
            // txtFile
            // 
            this.txtFile.Enabled = false;
            this.txtFile.Location = new System.Drawing.Point(87, 55);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(171, 21);
            this.txtFile.TabIndex = 2;
            // 
            // cbbTarget
            // 
            this.cbbTarget.FormattingEnabled = true;
            this.cbbTarget.Items.AddRange(new object[] {
            "_blank",
            "_parent",
            "_self",
            "_top",
            "_frame/iframe name"});
            this.cbbTarget.Location = new System.Drawing.Point(87, 86);
            this.cbbTarget.Name = "cbbTarget";
            this.cbbTarget.Size = new System.Drawing.Size(129, 20);
            this.cbbTarget.TabIndex = 4;
            this.cbbTarget.Text = "_blank";
            this.cbbTarget.SelectedIndexChanged += new System.EventHandler(this.cbbTarget_SelectedIndexChanged);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(87, 122);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(59, 23);
            this.cmdOK.TabIndex = 5;
            this.cmdOK.Text = "确 定";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(202, 122);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(56, 23);
            this.cmdCancel.TabIndex = 6;
            this.cmdCancel.Text = "取 消";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // txtTarget
            // 
            this.txtTarget.Location = new System.Drawing.Point(222, 86);
            this.txtTarget.Name = "txtTarget";
            this.txtTarget.Size = new System.Drawing.Size(81, 21);
            this.txtTarget.TabIndex = 7;
            this.txtTarget.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTarget_KeyDown);
            // 
            // cbbType
            // 
            this.cbbType.FormattingEnabled = true;
            this.cbbType.Items.AddRange(new object[] {
            "链接全景图",
            "链接图片",
            "链接视频",
            "链接网址"});
            this.cbbType.Location = new System.Drawing.Point(87, 22);
            this.cbbType.Name = "cbbType";
            this.cbbType.Size = new System.Drawing.Size(129, 20);
            this.cbbType.TabIndex = 8;
            this.cbbType.Text = "链接全景图";
            this.cbbType.SelectedIndexChanged += new System.EventHandler(this.cbbType_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 9;
            this.label3.Text = "链接方式";
            // 
            // cbbPano
            // 
            this.cbbPano.FormattingEnabled = true;
            this.cbbPano.Location = new System.Drawing.Point(87, 55);
            this.cbbPano.Name = "cbbPano";
            this.cbbPano.Size = new System.Drawing.Size(171, 20);
            this.cbbPano.TabIndex = 10;
            this.cbbPano.SelectedIndexChanged += new System.EventHandler(this.cbbPano_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 60);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 11;
            this.label4.Text = "请选择全景图";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // cmdFile
            // 
            this.cmdFile.Location = new System.Drawing.Point(264, 55);
            this.cmdFile.Name = "cmdFile";
            this.cmdFile.Size = new System.Drawing.Size(39, 21);
            this.cmdFile.TabIndex = 3;
            this.cmdFile.Text = "设置";
            this.cmdFile.UseVisualStyleBackColor = true;
            this.cmdFile.Click += new System.EventHandler(this.cmdFile_Click);
            // 
            // frmUrlLink
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(346, 161);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbbPano);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbbType);
            this.Controls.Add(this.txtTarget);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cbbTarget);
            this.Controls.Add(this.cmdFile);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.label2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmUrlLink";
            this.ShowInTaskbar = false;
            this.Text = "链接地址";
            this.Load += new System.EventHandler(this.frmUrlLink_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Closes without writing anything back to the hotspot.
		/// </summary>
		private void cmdCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void txtTarget_KeyDown(object sender, KeyEventArgs e)
		{

		}

        private void cbbPano_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

		/// <summary>
		/// Only the panorama and URL types are written here. For image and video, or a typed type
		/// that is no item, this just closes the dialog.
		/// </summary>
		private void cmdOK_Click(object sender, EventArgs e)
		{
            // Compares cbbType.Text rather than the selected item, so a typed type counts only if
            // it matches exactly. Both written branches reset Backwidth and BackHeight to 0.
            if (cbbType.Text == "链接全景图")
            {
                MainForm.ProHotspot1[ProBase.CurHotspot].LinkType = "链接全景图";
                MainForm.ProHotspot1[ProBase.CurHotspot].Backwidth = 0;
                MainForm.ProHotspot1[ProBase.CurHotspot].BackHeight = 0;
                // When no list item is selected, for example because the name was only typed,
                // SelectedItem is null and ToString throws, so the catch stores the box's text
                // instead.
                try
                {
                    MainForm.ProHotspot1[ProBase.CurHotspot].Image = cbbPano.SelectedItem.ToString();
                    MainForm.ProHotspot[ProBase.CurHotspot].链接目标类型 = cbbPano.SelectedItem.ToString();
                }
                catch
                {
                    MainForm.ProHotspot1[ProBase.CurHotspot].Image = cbbPano.Text;
                    MainForm.ProHotspot[ProBase.CurHotspot].链接目标类型 = cbbPano.Text;
                }
                // The property window is given the ProHotspot entry, not ProHotspot1, after both
                // have been written.
                MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProHotspot[ProBase.CurHotspot]);
            }
            else if (cbbType.Text == "链接网址" )
            {
                MainForm.ProHotspot1[ProBase.CurHotspot].LinkType = "链接网址";
                MainForm.ProHotspot1[ProBase.CurHotspot].Backwidth = 0;
                MainForm.ProHotspot1[ProBase.CurHotspot].BackHeight = 0;
                MainForm.ProHotspot1[ProBase.CurHotspot].Image = txtFile.Text;
                // A custom frame name is stored verbatim as Target. Otherwise the chosen standard
                // name, or the name typed into the box, is stored.
                if (cbbTarget.Text == "_frame/iframe name")
                {
                    MainForm.ProHotspot1[ProBase.CurHotspot].Target = txtTarget.Text;
                }
                else
                    MainForm.ProHotspot1[ProBase.CurHotspot].Target = cbbTarget.Text;
                MainForm.ProHotspot[ProBase.CurHotspot].链接目标类型 = txtFile.Text ;
                MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProHotspot[ProBase.CurHotspot]);
            }
			this.Close();
		}

        private void cbbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbbType.SelectedItem.ToString() == "链接全景图")
            {
                txtFile.Visible = false;
                cmdFile.Visible = false;
                cbbTarget.Visible = false;
                txtTarget.Visible = false;
                cbbPano.Visible = true;
                label2.Visible = false;
                label4.Text = "选择全景图";
                // Load fills the list only when the dialog opens on a panorama link.
                if (cbbPano.Items.Count == 0) cbbPano.Items.AddRange(ProBase.PanoImages.ToArray());
            }
            else if (cbbType.SelectedItem.ToString() == "链接网址")
            {
                // For example, a hotspot stored as a URL with Target "_self" gets its address and
                // "_self" back when the user switches away and then returns to the URL type.
                if (MainForm.ProHotspot1[ProBase.CurHotspot].LinkType == "链接网址")
                {
                    txtFile.Text = MainForm.ProHotspot1[ProBase.CurHotspot].Image;
                    if (MainForm.ProHotspot1[ProBase.CurHotspot].Target != "_blank" &&
                             MainForm.ProHotspot1[ProBase.CurHotspot].Target != "_parent" &&
                             MainForm.ProHotspot1[ProBase.CurHotspot].Target != "_self" &&
                             MainForm.ProHotspot1[ProBase.CurHotspot].Target != "_top")
                    {
                        cbbTarget.Text = "_frame/iframe name";
                        txtTarget.Text = MainForm.ProHotspot1[ProBase.CurHotspot].Target;
                        txtTarget.Visible = true;
                    }
                    else
                        cbbTarget.Text = MainForm.ProHotspot1[ProBase.CurHotspot].Target; 
                }
                else txtFile.Text = "http://";
                // The address box is editable only for URLs. Image and video paths come from the
                // file picker (see the 链接图片 and 链接视频 branches below).
                txtFile.Enabled = true;
                txtFile.Visible = true;
                cmdFile.Visible = false;
                cbbTarget.Visible = true;
                // Uses cbbTarget.Text here, so a custom target restored just above shows txtTarget
                // again.
                if (cbbTarget.Text == "_frame/iframe name")
                {
                    txtTarget.Visible = true;
                }
                else
                    txtTarget.Visible = false;
                cbbPano.Visible = false;
                label4.Text = "网址";
                label2.Visible = true;
            }
            else if (cbbType.SelectedItem.ToString() == "链接图片")
            {
                if (MainForm.ProHotspot1[ProBase.CurHotspot].LinkType == "链接图片")
                {
                    txtFile.Text = MainForm.ProHotspot1[ProBase.CurHotspot].Image;
                }
                else
                    txtFile.Text = "";
                label4.Text = "选择文件";
                txtFile.Visible = true;
                // Disabled so the path can only be set through cmdFile.
                txtFile.Enabled = false;
                cmdFile.Visible = true;
                cbbTarget.Visible = false;
                txtTarget.Visible = false;
                cbbPano.Visible = false;
                label2.Visible = false;
            }
            else if (cbbType.SelectedItem.ToString() == "链接视频" )
            {
                if (MainForm.ProHotspot1[ProBase.CurHotspot].LinkType == "链接视频")
                {
                    txtFile.Text = MainForm.ProHotspot1[ProBase.CurHotspot].Image;
                }
                else
                    txtFile.Text = "";
                label4.Text = "选择文件";
                txtFile.Visible = true;
                txtFile.Enabled = false;
                cmdFile.Visible = true;
                cbbTarget.Visible = false;
                txtTarget.Visible = false;
                cbbPano.Visible = false;
                label2.Visible = false;
            }
        }

        /// <summary>
        /// Shows the custom-name box only while the custom item is selected in the list.
        /// </summary>
        private void cbbTarget_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbbTarget.SelectedItem.ToString() == "_frame/iframe name")
            {
                txtTarget.Visible = true;
            }
            else
                txtTarget.Visible = false;
        }

		/// <summary>
		/// If txtFile already holds a path, the picker is skipped and the editor opens with
		/// whatever ProBase already holds. Otherwise the user picks a file, its path goes into
		/// ProBase, and then the editor opens. Either way this dialog closes once the editor
		/// returns, without going through cmdOK.
		/// </summary>
		private void cmdFile_Click(object sender, EventArgs e)
		{
            if (txtFile.Text != "")
            {
                if (cbbType.Text == "链接图片")
                {
                    frmLinkImage flink = new frmLinkImage();
                    flink.ShowDialog();
                    flink.Dispose();
                    this.Close();
                }
                else
                {
                    // Any type other than "链接图片" is handled as video here; cmdFile is made visible
                    // only in the image and video layouts.
                    frmVideo  fvideo= new frmVideo();
                    fvideo.ShowDialog();
                    fvideo.Dispose();
                    this.Close();
                }
            }
            else
            {
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                if (cbbType.Text == "链接图片")
                {
                    openFileDialog1.Filter = "添加图片(*.jpg;*.png;*.gif;*.bmp)|*.jpg;*.png;*.gif;*.bmp";
                }
                else
                {
                    openFileDialog1.Filter = "添加视频(*.flv; *.3gp; *.mp4;*.mov)|*.flv; *.3gp;*.mp4;*.mov";
                }

                // If the picker is cancelled, txtFile stays unchanged and this dialog stays open.
                if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
                {
                    txtFile.Text = openFileDialog1.FileName;
                    if (cbbType.Text == "链接图片")
                    {
                        // The path is stored in ProBase.CurHotspotImage before frmLinkImage is
                        // created; this form passes it on in no other way.
                        ProBase.CurHotspotImage = txtFile.Text;
                        frmLinkImage flink = new frmLinkImage();
                        flink.ShowDialog();
                        flink.Dispose();
                        this.Close();
                    }
                    else
                    {
                        // Same as for images, using ProBase.CurVideo before frmVideo is created.
                        ProBase.CurVideo = txtFile.Text;
                        frmVideo fvideo = new frmVideo();
                        fvideo.ShowDialog();
                        fvideo.Dispose();
                        this.Close();
                    }
                }
                // The local dialog is disposed whether the user picked a file or cancelled.
                openFileDialog1.Dispose();
            }
        }

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child components are released only on explicit disposal, not from a finalizer;
			// base.Dispose runs in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
