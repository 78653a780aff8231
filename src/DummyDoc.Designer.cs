namespace DockSample
{
    using AxShockwaveFlashObjects;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using WeifenLuo.WinFormsUI.Docking;

    public partial class DummyDoc : DockContent
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose call, not on the
            // finalizer path, where they may already have been collected.
            if(disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base call runs in both cases so DockContent's own cleanup is never skipped.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended for the whole setup and resumed at the end, with pictureBox1 wrapped
        /// in BeginInit/EndInit, so no layout pass runs on half-set sizes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(DummyDoc));
            this.toolTip = new ToolTip(this.components);
            this.contextMenu = new ContextMenu();
            this.menuItemUndo1 = new MenuItem();
            this.menuItemRedo1 = new MenuItem();
            this.menuItem11 = new MenuItem();
            this.menuItemCut1 = new MenuItem();
            this.menuItemCopy1 = new MenuItem();
            this.menuItemPaste1 = new MenuItem();
            this.menuItemDelete1 = new MenuItem();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.pictureBox1 = new PictureBox();
            this.panel1.SuspendLayout();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            base.SuspendLayout();
            this.contextMenu.Popup += new EventHandler(this.contextMenu_Popup);
            this.menuItemUndo1.Enabled = false;
            this.menuItemUndo1.Index = -1;
            this.menuItemUndo1.Text = "&Undo";
            this.menuItemRedo1.Enabled = false;
            this.menuItemRedo1.Index = -1;
            this.menuItemRedo1.Text = "&Redo";
            this.menuItem11.Index = -1;
            this.menuItem11.Text = "-";
            this.menuItemCut1.Index = -1;
            this.menuItemCut1.Text = "Cu&t";
            this.menuItemCut1.Click += new EventHandler(this.menuItemCut_Click);
            this.menuItemCopy1.Index = -1;
            this.menuItemCopy1.Text = "&Copy";
            this.menuItemCopy1.Click += new EventHandler(this.menuItemCopy_Click);
            this.menuItemPaste1.Index = -1;
            this.menuItemPaste1.Text = "&Paste";
            this.menuItemPaste1.Click += new EventHandler(this.menuItemPaste_Click);
            this.menuItemDelete1.Index = -1;
            this.menuItemDelete1.Text = "&Delete";
            this.menuItemDelete1.Click += new EventHandler(this.menuItemDelete_Click);
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.AutoScroll = true;
            this.panel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x271, 0x1c0);
            this.panel1.TabIndex = 1;
            this.panel1.MouseHover += new EventHandler(this.DummyDoc_MouseHover);
            this.panel2.BackColor = SystemColors.ActiveCaptionText;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(0x283, 0x254);
            this.panel2.TabIndex = 9;
            this.panel2.MouseMove += new MouseEventHandler(this.panel2_MouseMove);
            this.panel2.MouseDown += new MouseEventHandler(this.panel2_MouseDown);
            this.panel2.MouseHover += new EventHandler(this.panel2_MouseHover);
            this.pictureBox1.Location = new Point(0x150, 0x85);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(500, 0x13af);
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.BackColor = SystemColors.ButtonFace;
            base.ClientSize = new Size(0x274, 0x1c5);
            this.ContextMenu = this.contextMenu;
            base.Controls.Add(this.panel1);
            this.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "DummyDoc";
            base.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.Load += new EventHandler(this.DummyDoc_Load);
            this.Paint += new PaintEventHandler(this.DummyDoc_Paint);
            this.PreviewKeyDown += new PreviewKeyDownEventHandler(this.DummyDoc_PreviewKeyDown);
            this.KeyDown += new KeyEventHandler(this.DummyDoc_KeyDown);
            this.MouseHover += new EventHandler(this.DummyDoc_MouseHover);
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize) this.pictureBox1).EndInit();
            base.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Says which edge or corner of an item the pointer is over, for resizing, or MouseDrag for
        /// moving it. Since MouseSizeNone is 0, a default value means no action.
        /// </summary>
        private enum EnumMousePointPosition
        {
            MouseSizeNone = 0,
            MouseSizeRight = 1,
            MouseSizeLeft = 2,
            MouseSizeBottom = 3,
            MouseSizeTop = 4,
            MouseSizeTopLeft = 5,
            MouseSizeTopRight = 6,
            MouseSizeBottomLeft = 7,
            MouseSizeBottomRight = 8,
            MouseDrag = 9
        }
    }
}
