/*
 * Holds the settings of one hotspot for a PropertyGrid, grouped by category into coordinates,
 * custom look, link target, description and preset images. Every property is a plain get/set over
 * a private field with no checks. The attributes choose which properties the grid shows, which are
 * read-only, which get drop-down lists through a converter and list attribute pair, and which open
 * file or link editors. The link-detail properties are Browsable(false), so they hold values set
 * from code without appearing in the grid.
 */
namespace DockSample
{
    using System.ComponentModel;
    using System.Drawing.Design;

    public class ProHotspot
    {
        private int alpha = 100;
        private string defaultfileImage;
        private string leaveImage;
        private string overImage;
        private string downImage;
        private string fileType = "图片";
        private string flashfile;
        private int height;
        private string linkFlash;
        private string linkImage;
        private string linkTargetType = "链接全景图";
        private string linkTarget = "_blank";
        private string linkTargetName;
        private string linkUrl = "Http://";
        private string linkVideo;
        private bool locked = false;
        private string name = "热点";
        private string panoImages;
        private int panoIndex;
        private string panoImage;
        private string setdefaultImage;
        private string setlink;
        private string setlinkFlash;
        private string setlinkImage;
        private string setlinkVideo;
        private string txt;
        private string videoFile;
        /// <summary>
        /// Unlike ProButton, width and height start at 0, so a new hotspot is 0 by 0 at (0, 0)
        /// until they are set.
        /// </summary>
        private int width;
        private int x;
        private double x1;
        private int y;
        private double y1;

        /// <summary>
        /// Only the stored int; no 0 to 100 range is enforced, so a value such as 150 or -5 is kept
        /// as is.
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

        /// <summary>
        /// Flash and video hotspot files use PropertyGridFileItem3 and PropertyGridFileItem2, the
        /// same editors ProButton uses for its Flash and video files.
        /// </summary>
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
                return this.videoFile;
            }
            set
            {
                this.videoFile = value;
            }
        }

        /// <summary>
        /// The three mouse-state images share the PropertyGridFileItem editor, and each stores its
        /// own path string.
        /// </summary>
        [Category("个性化热点"), Editor(typeof(PropertyGridFileItem), typeof(UITypeEditor)), Browsable(true), Description("图片格式的热点，在鼠标离开时的图片")]
        public string 鼠标离开时图片
        {
            get
            {
                return this.leaveImage;
            }
            set
            {
                this.leaveImage = value;
            }
        }

        [Category("个性化热点"), Editor(typeof(PropertyGridFileItem), typeof(UITypeEditor)), Browsable(true), Description("图片格式的热点，在鼠标选中时的图片")]
        public string 鼠标选中时图片
        {
            get
            {
                return this.overImage;
            }
            set
            {
                this.overImage = value;
            }
        }

        [Browsable(true), Category("个性化热点"), Editor(typeof(PropertyGridFileItem), typeof(UITypeEditor)), Description("图片格式的热点，在鼠标按下时的图片")]
        public string 鼠标按下时图片
        {
            get
            {
                return this.downImage;
            }
            set
            {
                this.downImage = value;
            }
        }

        /// <summary>
        /// MyConverter1 and ListAttribute1 are the same pair as ProButton.设置文件类型. The stored value
        /// is that string, "图片" by default.
        /// </summary>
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

        /// <summary>
        /// MyConverter2 and ListAttribute2 set the choices here. Changing the value only stores the
        /// string; this setter does not change which of the Browsable(false) link properties below
        /// the grid shows.
        /// </summary>
        [Category("链接目标文件"), TypeConverter(typeof(MyConverter2)), ListAttribute2, Browsable(true), Description("进行设置链接目标的类型格式，可以链接热点可以是全景，图片，flash,视频，网址等格式")]
        public string 链接目标类型
        {
            get
            {
                return this.linkTargetType;
            }
            set
            {
                this.linkTargetType = value;
            }
        }

        /// <summary>
        /// Set through MyIndexConverter and ListIndexPano, as in ProButton.选择全景图, but here it is
        /// browsable. It is stored as a string.
        /// </summary>
        [TypeConverter(typeof(MyIndexConverter)), ListIndexPano, Description("选择对应的全景图"), Category("链接目标文件"), Browsable(true)]
        public string 选择全景图
        {
            get
            {
                return this.panoImage;
            }
            set
            {
                this.panoImage = value;
            }
        }

        /// <summary>
        /// X轴 and Y轴 are ints, while ProButton1 keeps its X and Y as doubles.
        /// </summary>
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

        /// <summary>
        /// 锁 only stores the flag; the X轴 and Y轴 setters do not check it.
        /// </summary>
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

        /// <summary>
        /// MyConverter3 and ListAttribute3 are shared with ProButton.设置打开方式, and the default is
        /// "_blank".
        /// </summary>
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

        /// <summary>
        /// ProOpenWindLink, ProOpenWindLink1 and ProOpenWindLink2 serve the image, video and Flash
        /// link targets. ProButton uses ProOpenWindLink3 to 5 for the same roles.
        /// </summary>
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

        /// <summary>
        /// Link target files use PropertyGridFileItem1 for images, PropertyGridFileItem3 for Flash
        /// and PropertyGridFileItem4 for video, matching ProButton's link file properties.
        /// </summary>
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

        /// <summary>
        /// ReadOnly(true) greys the name in the grid, so only code changes it from its "热点"
        /// default.
        /// </summary>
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

        /// <summary>
        /// 宽 and 高 are plain ints with no lower bound, so 0 or negative sizes are stored as given.
        /// </summary>
        [Description("宽"), Category("坐标"), Browsable(true)]
        public int 宽
        {
            get
            {
                return this.width;
            }
            set
            {
                this.width = value;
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
        /// Has no Browsable attribute, so the grid shows it by default. MyIndexConverter3 with
        /// ListIndexPano3 are attached for its choices.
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

        /// <summary>
        /// Opens the ProOpenWindLink7 editor and stores the string it returns. It is separate from
        /// 使用预设图片, and nothing here copies one into the other.
        /// </summary>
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
        /// Read-only in the grid, so the pano a hotspot belongs to is set only by code. It is a
        /// string, not the int panoIndex field.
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
}
