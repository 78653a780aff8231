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
    /// <summary>
    /// The editable settings of a video item as shown in a property grid. The grid labels each row
    /// with the property name itself, which is why the names are Chinese, and Category groups the
    /// rows.
    /// </summary>
    public class ProVideo
    {
        private int alpha = 100;
        private string fileImage;
        private int height;
        private bool locked = false;
        private string name;
        private Color backColor = Color.White;
        private int weight;
        private int x;
        private int y;

        [Category("大小"), Description("宽")]
        public int 宽
        {
            get
            {
                return this.weight;
            }
            set
            {
                this.weight = value;
            }
        }

        /// <summary>
        /// Defaults to 100. Nothing here bounds the value.
        /// </summary>
        [Category("大小"), Description("宽")]
        public int 不透明度
        {
            get
            {
                return this.alpha;
            }
            set
            {
                this.alpha = value;
            }
        }

        [Category("大小"), Description("高")]
        public int 高
        {
            get
            {
                return this.height;
            }
            set
            {
                this.height = value;
            }
        }

        /// <summary>
        /// This is only a flag. The setter does not stop X轴 or Y轴 from changing, so any movement
        /// lock has to be checked by whoever moves the item.
        /// </summary>
        [Category("大小"), Description("固定布局坐标，不能移动")]
        public bool 锁
        {
            get
            {
                return this.locked;
            }
            set
            {
                this.locked = value;
            }
        }

        [Category("坐标"), Description("X")]
        public int X轴
        {
            get
            {
                return this.x;
            }
            set
            {
                this.x = value;
            }
        }

        [Category("坐标"), Description("Y")]
        public int Y轴
        {
            get
            {
                return this.y;
            }
            set
            {
                this.y = value;
            }
        }

        [Category("名称"), Editor(typeof(PropertyGridFileItem2), typeof(UITypeEditor)), Description("视频文件")]
        public string 视频文件
        {
            get
            {
                return this.fileImage;
            }
            set
            {
                this.fileImage = value;
            }
        }

        /// <summary>
        /// ReadOnly only stops editing in the grid. Code can still assign the name.
        /// </summary>
        [Category("名称"), ReadOnly(true), Description("名称")]
        public string 名称
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }
    }

    /// <summary>
    /// The editable settings of a hotspot. Properties marked Browsable(false) are hidden from the
    /// grid but stay readable and writable in code, and the link dialog reads 链接图片文件 from here.
    /// </summary>
    public class ProHotspot
    {
        private int alpha = 100;
        private string defaultfileImage;
        private string fileImage;
        private string fileImage1;
        private string fileImage2;
        /// <summary>
        /// These defaults are what a new hotspot starts with before the user picks anything: file
        /// type, link target type, "_blank" as the open target, and a URL prefix.
        /// </summary>
        private string fileType = "图片";
        private string flashfile;
        private int height;
        private string linkFlash;
        private string linkImage;
        private string linkImageIndex = "链接全景图";
        private string linkTarget = "_blank";
        private string linkTargetName;
        private string linkUrl = "Http://";
        private string linkVideo;
        private bool locked = false;
        private string name = "热点";
        private string panoImages;
        private int panoIndex;
        private string panoImge;
        private string setdefaultImage;
        private string setlink;
        private string setlinkFlash;
        private string setlinkImage;
        private string setlinkVideo;
        private string txt;
        private string vidoefile;
        private int weight;
        private int x;
        private double x1;
        private int y;
        private double y1;

        /// <summary>
        /// Defaults to 100, with no range enforced.
        /// </summary>
        [Category("坐标"), Description("宽"), Browsable(true)]
        public int 不透明度
        {
            get
            {
                return this.alpha;
            }
            set
            {
                this.alpha = value;
            }
        }

        [Editor(typeof(PropertyGridFileItem3), typeof(UITypeEditor)), Category("个性化热点"), Browsable(true), Description("设置Flash格式的热点")]
        public string 选择Flash文件
        {
            get
            {
                return this.flashfile;
            }
            set
            {
                this.flashfile = value;
            }
        }

        [Editor(typeof(PropertyGridFileItem2), typeof(UITypeEditor)), Category("个性化热点"), Description("设置视频格式的热点"), Browsable(true)]
        public string 选择视频文件
        {
            get
            {
                return this.vidoefile;
            }
            set
            {
                this.vidoefile = value;
            }
        }

        [Category("个性化热点"), Editor(typeof(PropertyGridFileItem), typeof(UITypeEditor)), Browsable(true), Description("图片格式的热点，在鼠标离开时的图片")]
        public string 鼠标离开时图片
        {
            get
            {
                return this.fileImage;
            }
            set
            {
                this.fileImage = value;
            }
        }

        [Category("个性化热点"), Editor(typeof(PropertyGridFileItem), typeof(UITypeEditor)), Browsable(true), Description("图片格式的热点，在鼠标选中时的图片")]
        public string 鼠标选中时图片
        {
            get
            {
                return this.fileImage1;
            }
            set
            {
                this.fileImage1 = value;
            }
        }

        [Browsable(true), Category("个性化热点"), Editor(typeof(PropertyGridFileItem), typeof(UITypeEditor)), Description("图片格式的热点，在鼠标按下时的图片")]
        public string 鼠标按下时图片
        {
            get
            {
                return this.fileImage2;
            }
            set
            {
                this.fileImage2 = value;
            }
        }

        [Category("个性化热点"), Description("设置热点的格式，热点可以是图片，flash,视频等格式"), Browsable(true), TypeConverter(typeof(MyConverter1)), ListAttribute1]
        public string 设置文件类型
        {
            get
            {
                return this.fileType;
            }
            set
            {
                this.fileType = value;
            }
        }

        [Category("链接目标文件"), TypeConverter(typeof(MyConverter2)), ListAttribute2, Browsable(true), Description("进行设置链接目标的类型格式，可以链接热点可以是全景，图片，flash,视频，网址等格式")]
        public string 链接目标类型
        {
            get
            {
                return this.linkImageIndex;
            }
            set
            {
                this.linkImageIndex = value;
            }
        }

        [TypeConverter(typeof(MyIndexConverter)), ListIndexPano, Description("选择对应的全景图"), Category("链接目标文件"), Browsable(true)]
        public string 选择全景图
        {
            get
            {
                return this.panoImge;
            }
            set
            {
                this.panoImge = value;
            }
        }

        [Category("坐标"), Description("Y"), Browsable(true)]
        public int Y轴
        {
            get
            {
                return this.y;
            }
            set
            {
                this.y = value;
            }
        }

        [Browsable(true), Category("坐标"), Description("固定布局坐标，不能移动")]
        public bool 锁
        {
            get
            {
                return this.locked;
            }
            set
            {
                this.locked = value;
            }
        }

        [Category("描述"), Browsable(true), Description("描述热点")]
        public string 描述
        {
            get
            {
                return this.txt;
            }
            set
            {
                this.txt = value;
            }
        }

        [Description("设置链接网址"), Category("链接目标文件"), Browsable(false)]
        public string 链接网址
        {
            get
            {
                return this.linkUrl;
            }
            set
            {
                this.linkUrl = value;
            }
        }

        [Category("链接目标文件"), Browsable(false), TypeConverter(typeof(MyConverter3)), Description("设置链接网址"), ListAttribute3]
        public string 设置打开方式
        {
            get
            {
                return this.linkTarget;
            }
            set
            {
                this.linkTarget = value;
            }
        }

        [Category("链接目标文件"), Browsable(false), Description("设置链接网址")]
        public string 设置打开名称
        {
            get
            {
                return this.linkTargetName;
            }
            set
            {
                this.linkTargetName = value;
            }
        }

        [Editor(typeof(ProOpenWindLink), typeof(UITypeEditor)), Category("链接目标文件"), Browsable(false), Description("进行设置链接目标")]
        public string 设置链接图片
        {
            get
            {
                return this.setlinkImage;
            }
            set
            {
                this.setlinkImage = value;
            }
        }

        [Browsable(false), Editor(typeof(ProOpenWindLink1), typeof(UITypeEditor)), Category("链接目标文件"), Description("进行设置链接目标")]
        public string 设置链接视频
        {
            get
            {
                return this.setlinkVideo;
            }
            set
            {
                this.setlinkVideo = value;
            }
        }

        [Editor(typeof(ProOpenWindLink2), typeof(UITypeEditor)), Browsable(false), Category("链接目标文件"), Description("进行设置链接目标")]
        public string 设置链接Flash
        {
            get
            {
                return this.setlinkFlash;
            }
            set
            {
                this.setlinkFlash = value;
            }
        }

        [Editor(typeof(PropertyGridFileItem1), typeof(UITypeEditor)), Category("链接目标文件"), Browsable(false), Description("设置图片文件")]
        public string 链接图片文件
        {
            get
            {
                return this.linkImage;
            }
            set
            {
                this.linkImage = value;
            }
        }

        [Browsable(false), Category("链接目标文件"), Editor(typeof(PropertyGridFileItem3), typeof(UITypeEditor)), Description("设置图片文件")]
        public string 设置Flash文件
        {
            get
            {
                return this.linkFlash;
            }
            set
            {
                this.linkFlash = value;
            }
        }

        [Description("设置图片文件"), Editor(typeof(PropertyGridFileItem4), typeof(UITypeEditor)), Category("链接目标文件"), Browsable(false)]
        public string 链接视频文件
        {
            get
            {
                return this.linkVideo;
            }
            set
            {
                this.linkVideo = value;
            }
        }

        [Category("坐标"), Browsable(true), ReadOnly(true), Description("名称")]
        public string 名称
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        [Description("宽"), Category("坐标"), Browsable(true)]
        public int 宽
        {
            get
            {
                return this.weight;
            }
            set
            {
                this.weight = value;
            }
        }

        [Browsable(true), Description("高"), Category("坐标")]
        public int 高
        {
            get
            {
                return this.height;
            }
            set
            {
                this.height = value;
            }
        }

        [Category("坐标"), Browsable(true), Description("X")]
        public int X轴
        {
            get
            {
                return this.x;
            }
            set
            {
                this.x = value;
            }
        }

        /// <summary>
        /// Unlike the other properties, this one has no Browsable attribute, so the grid shows it
        /// by default.
        /// </summary>
        [TypeConverter(typeof(MyIndexConverter3)), ListIndexPano3, Description("选择系统预设的图片"), Category("系统预设图片")]
        public string 使用预设图片
        {
            get
            {
                return this.defaultfileImage;
            }
            set
            {
                this.defaultfileImage = value;
            }
        }

        [Editor(typeof(ProOpenWindLink7), typeof(UITypeEditor)), Description("设置默认预设图片"), Category("系统预设图片"), Browsable(true)]
        public string 设置默认预设图片
        {
            get
            {
                return this.setdefaultImage;
            }
            set
            {
                this.setdefaultImage = value;
            }
        }

        /// <summary>
        /// Read-only in the grid. It is filled by code to show which panorama holds the hotspot.
        /// </summary>
        [ReadOnly(true), Description("所在全景图"), Browsable(true), Category("坐标")]
        public string 所在全景图
        {
            get
            {
                return this.panoImages;
            }
            set
            {
                this.panoImages = value;
            }
        }
    }

    /// <summary>
    /// The settings of a button. X and Y are doubles backed by x1 and y1, not the int fields x and
    /// y.
    /// </summary>
    public class ProButton1
    {
        private int backHeight;
        private int backwidth;
        /// <summary>
        /// Not initialised, so a new button starts with Color.Empty, not a real color.
        /// </summary>
        private Color backColor;
        private string closeDownImage;
        private string closeImage;
        private string closeOverImage;
        private string image;
        private string linkImageIndex;
        private string linkPanoImages;
        private string linkType;
        private string name = "热点";
        private string panoImages;
        private int panoIndex;
        private string panoDirect;
        private int x;
        private double x1;
        private int y;
        private double y1;
        private string target;

        [Description("X"), Category("坐标"), ReadOnly(true)]
        public double X
        {
            get
            {
                return this.x1;
            }
            set
            {
                this.x1 = value;
            }
        }

        [ReadOnly(true), Description("X"), Category("坐标")]
        public string Target
        {
            get
            {
                return this.target;
            }
            set
            {
                this.target = value;
            }
        }

        [ReadOnly(true), Category("坐标"), Description("Y")]
        public double Y
        {
            get
            {
                return this.y1;
            }
            set
            {
                this.y1 = value;
            }
        }

        [ReadOnly(true), Description("Y"), Category("坐标")]
        public int Backwidth
        {
            get
            {
                return this.backwidth;
            }
            set
            {
                this.backwidth = value;
            }
        }

        [ReadOnly(true), Category("坐标"), Description("Y")]
        public int BackHeight
        {
            get
            {
                return this.backHeight;
            }
            set
            {
                this.backHeight = value;
            }
        }

        /// <summary>
        /// LinkType and LinkPanoImages both go through ProOpenWindLink, so editing either one opens
        /// the hotspot link dialog, not anything specific to this button.
        /// </summary>
        [Editor(typeof(ProOpenWindLink), typeof(UITypeEditor)), Description("进行设置链接目标"), Category("链接目标")]
        public string LinkType
        {
            get
            {
                return this.linkType;
            }
            set
            {
                this.linkType = value;
            }
        }

        [Category("链接目标"), Editor(typeof(ProOpenWindLink), typeof(UITypeEditor)), Description("进行设置链接目标")]
        public string LinkPanoImages
        {
            get
            {
                return this.linkPanoImages;
            }
            set
            {
                this.linkPanoImages = value;
            }
        }

        [ReadOnly(true), Description("全景图顺序"), Category("坐标")]
        public string Image
        {
            get
            {
                return this.image;
            }
            set
            {
                this.image = value;
            }
        }

        [Description("全景图顺序"), ReadOnly(true), Category("坐标")]
        public int PanoIndex
        {
            get
            {
                return this.panoIndex;
            }
            set
            {
                this.panoIndex = value;
            }
        }

        [Category("全景图方向"), Description("全景图方向"), ReadOnly(true)]
        public string PanoDirect
        {
            get
            {
                return this.panoDirect;
            }
            set
            {
                this.panoDirect = value;
            }
        }

        /// <summary>
        /// The only property here the grid lets the user change directly. Apart from LinkType and
        /// LinkPanoImages, which go through ProOpenWindLink, the rest are ReadOnly.
        /// </summary>
        [Category("背景"), Description("背景颜色")]
        public Color BackColor
        {
            get
            {
                return this.backColor;
            }
            set
            {
                this.backColor = value;
            }
        }
    }

    internal class MySizeConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return true;
        }

        /// <summary>
        /// Exclusive standard values make the grid offer only the listed entries, with no free
        /// text.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            PropertyDescriptor propertyDescriptor = context.PropertyDescriptor;
            // Every property that uses this converter must carry a ListSize attribute. Without it,
            // the cast yields null and reading lists throws.
            ListSize attribute = (ListSize) propertyDescriptor.Attributes[typeof (ListSize)];
            TypeConverter.StandardValuesCollection values2 = new TypeConverter.StandardValuesCollection(attribute.lists);
            return values2;
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
    }
    /// <summary>
    /// Whichever object is being edited, this editor works on MainForm.ProHotspot through
    /// ProBase.CurCtrl. CurCtrl must therefore name a hotspot whenever a property that uses this
    /// editor is opened.
    /// </summary>
    public class ProOpenWindLink : UITypeEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService service = (IWindowsFormsEditorService) provider.GetService(typeof (IWindowsFormsEditorService));
            // The service is null when the editor runs outside a property grid drop-down or modal
            // context, and then nothing is shown.
            if (service != null)
            {
                try
                {
                    // The hotspot index comes from the current control name minus its "PHotspot"
                    // prefix, so "PHotspot3" gives 3. A name with anything else left over makes
                    // int.Parse throw, and the empty catch below ends the edit without opening
                    // anything.
                    ProBase.CurHotspot = int.Parse(ProBase.CurCtrl.Replace("PHotspot", ""));
                    // These shared statics are set before the dialog is created. That way anything
                    // the dialog reads from ProBase already describes this hotspot, with type 1
                    // and button 0.
                    ProBase.frmLinkImageType = 1;
                    ProBase.CurHotspotButton = 0;
                    // The dialog opens only when the hotspot's 链接图片文件 is neither null nor empty.
                    // Otherwise the user gets a message to pick the link image file first.
                    if ((MainForm.ProHotspot[ProBase.CurHotspot].链接图片文件 != null) && (MainForm.ProHotspot[ProBase.CurHotspot].链接图片文件 != ""))
                    {
                        frmLinkImage image = new frmLinkImage();
                        image.ShowDialog();
                        image.Dispose();
                    }
                    else
                    {
                        MessageBox.Show("请先选择链接图片的文件！");
                    }
                }
                catch
                {
                }
            }
            // The property grid stores whatever EditValue returns. This returns "" on every path,
            // even when no editor service is found, so the property being edited reads as empty
            // afterwards and the incoming value is not kept.
            return "";
        }

        /// <summary>
        /// Modal makes the grid show a "..." button that calls EditValue.
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
    }
}
