/*
 * Holds the settings of one button for a PropertyGrid. Each property is a plain get/set over a
 * private field with no checks. The attributes decide grouping, visibility, read-only state,
 * drop-down lists and file-picking editors. Properties marked Browsable(false) stay off the grid
 * but still keep values set from code. The 命令方式 value uses the same ListAttribute that
 * ProBase.ConvertType searches to turn such a value into a player command number.
 */
using System.ComponentModel;
using System.Drawing;

namespace DockSample
{
    #region 按钮设置属性

    /// <summary>
    /// A new button starts 60 wide and 30 high at (0, 0), with 不透明度 100, 命令方式 "无" and file type
    /// "图片".
    /// </summary>
    public class ProButton
    {


        /// <summary>
        /// 文件名称
        /// </summary>
        string name;
        /// <summary>
        /// ReadOnly(true) greys the name out in the grid, so it can only be changed by code through
        /// the setter.
        /// </summary>
        [Category("名称"), ReadOnly(true)
        , Description("名称"), Browsable(true)]
        public string 名称
        {
            get { return this.name; }
            set { this.name = value; }
        }

        /// <summary>
        /// 宽度
        /// </summary>      
        int width = 60;
        [Browsable(true), Category("大小"), Description("宽")]
        public int 宽度
        {
            get { return this.width; }
            set { this.width = value; }
        }


        /// <summary>
        /// Reads and writes alpha, which is declared further down with a default of 100; no range
        /// is enforced, so any int is stored.
        /// </summary>
        [Browsable(true), Category("大小"), Description("宽")]
        public int 不透明度
        {

            get { return this.alpha; }
            set { this.alpha = value; }
        }


        /// <summary>
        /// 高度
        /// </summary>      
        int height = 30;
        [Browsable(true), Category("大小"), Description("高")]
        public int 高度
        {
            get { return this.height; }
            set { this.height = value; }
        }

        /// <summary>
        /// X
        /// </summary>      
        int x;

        /// <summary>
        /// X轴 and Y轴 are plain ints starting at 0, and nothing here ties them to 宽度, 高度 or the 锁
        /// flag.
        /// </summary>
        [Browsable(true), Category("大小"), Description("X")]
        public int X轴
        {
            get { return this.x; }
            set { this.x = value; }
        }

        /// <summary>
        /// Y
        /// </summary>     
        int y;

        [Browsable(true), Category("大小"), Description("Y")]
        public int Y轴
        {
            get { return this.y; }
            set { this.y = value; }
        }

        string buttonMode = "无";
        /// <summary>
        /// MyConverter with ListAttribute sets what the grid offers for this string.
        /// ProBase.ConvertType searches the same ListAttribute list to turn such a value into its
        /// position, and gives "0" for a value not in it.
        /// </summary>
        [TypeConverter(typeof(MyConverter)), ListAttribute(), Browsable(true),
        Category("命令"), Description("命令方式")]
        public string 命令方式
        {
            get { return this.buttonMode; }
            set { this.buttonMode = value; }
        }



        int alpha = 100;
        bool locked = false;

        /// <summary>
        /// 锁 only stores the flag; nothing in this class stops X轴 or Y轴 from changing while it is
        /// true.
        /// </summary>
        [Category("大小"), Description("固定布局坐标，不能移动")]
        public bool 锁
        {
            get { return this.locked; }
            set { this.locked = value; }
        }

        string fileType = "图片";
        /// <summary>
        /// MyConverter1 with ListAttribute1 is the same pair ProHotspot.设置文件类型 uses, so both
        /// classes share one set of choices.
        /// </summary>
        [TypeConverter(typeof(MyConverter1)), ListAttribute1(), Browsable(true),
        Category("设置图片"), Description("设置文件类型")]
        public string 设置文件类型
        {
            get { return this.fileType; }
            set { this.fileType = value; }
        }

        string leaveImage;
        /// <summary>
        /// The PropertyGrid opens the PropertyGridFileItem editor for this value. All three
        /// mouse-state images share that editor and store whatever string it returns.
        /// </summary>
        [Browsable(true), Editor(typeof(PropertyGridFileItem), typeof(System.Drawing.Design.UITypeEditor)),
        Category("设置图片"), Description("设置图片文件")]
        public string 鼠标离开时图片
        {
            get { return this.leaveImage; }
            set { this.leaveImage = value; }
        }

        string overImage;
        [Browsable(true), Editor(typeof(PropertyGridFileItem), typeof(System.Drawing.Design.UITypeEditor)),
        Category("设置图片"), Description("设置图片文件")]
        public string 鼠标选中时图片
        {
            get { return this.overImage; }
            set { this.overImage = value; }
        }

        string downImage;
        [Browsable(true), Editor(typeof(PropertyGridFileItem), typeof(System.Drawing.Design.UITypeEditor)),
        Category("设置图片"), Description("设置图片文件")]
        public string 鼠标按下时图片
        {
            get { return this.downImage; }
            set { this.downImage = value; }
        }



        string showImage;
        /// <summary>
        /// Browsable(false) keeps the show and hide images off the grid, though code can still read
        /// and write them.
        /// </summary>
        [Browsable(false), Editor(typeof(PropertyGridFileItem), typeof(System.Drawing.Design.UITypeEditor)),
        Category("设置图片"), Description("设置图片文件")]
        public string 显示时图片
        {
            get { return this.showImage; }
            set { this.showImage = value;}
        }

        string hideImage;
        [Browsable(false), Editor(typeof(PropertyGridFileItem), typeof(System.Drawing.Design.UITypeEditor)),
        Category("设置图片"), Description("设置图片文件")]
        public string 隐藏时图片
        {
            get { return this.hideImage; }
            set { this.hideImage = value;}
        }

        string flashfile;
        /// <summary>
        /// 选择Flash文件 uses PropertyGridFileItem3 and 视频文件 uses PropertyGridFileItem2, so each file
        /// kind opens its own picker.
        /// </summary>
        [Browsable(true), Editor(typeof(PropertyGridFileItem3), typeof(System.Drawing.Design.UITypeEditor)),
       Category("设置图片"), Description("选择Flash文件")]
        public string 选择Flash文件
        {
            get { return this.flashfile; }
            set { this.flashfile = value; }
        }

        string videoFile;
        [Browsable(true), Editor(typeof(PropertyGridFileItem2), typeof(System.Drawing.Design.UITypeEditor)),
       Category("设置图片"), Description("设置视频格式的文件")]
        public string 视频文件
        {
            get { return this.videoFile; }
            set { this.videoFile = value; }
        }



        string text;
        [Browsable(true),
        Category("图片"), Description("表述")]
        public string 表述
        {
            get { return this.text; }
            set { this.text = value; }
        }

        /// <summary>
        /// Color is a struct, so an unset 背景颜色 is Color.Empty rather than null.
        /// </summary>
        Color backColor;
        [Browsable(true), Description("背景颜色"),
        Category("图片")]
        public Color 背景颜色
        {
            get { return this.backColor; }
            set { this.backColor = value; }
        }



        string panoImage;
        /// <summary>
        /// Hidden from the grid. The pano choice is a string set through MyIndexConverter and
        /// ListIndexPano, the same pair ProHotspot.选择全景图 uses.
        /// </summary>
        [Browsable(false), ListIndexPano(), TypeConverter(typeof(MyIndexConverter)),
        Category("命令"), Description("选择对应的全景图")]
        public string 选择全景图
        {
            get { return this.panoImage; }
            set { this.panoImage = value; }
        }

        string linkUrl = "Http://";
        [Browsable(false), Category("命令"), Description("设置链接网址")]
        public string 设置链接网址
        {
            get { return this.linkUrl; }
            set { this.linkUrl = value; }
        }


        string linkTargetName;
        [Browsable(false), Description("设置链接网址"),
        Category("命令")]
        public string 设置打开名称
        {
            get { return this.linkTargetName; }
            set { this.linkTargetName = value; }
        }


        string linkTarget = "_blank";
        [Browsable(false), ListAttribute3, TypeConverter(typeof(MyConverter3)),
        Category("命令"), Description("设置链接网址")]
        public string 设置打开方式
        {
            get { return this.linkTarget; }
            set { this.linkTarget = value; }
        }


        string setlink;

        string setlinkImage;
        /// <summary>
        /// The three 设置链接 properties each open a different editor: ProOpenWindLink3, 4 and 5, for
        /// image, Flash and video targets.
        /// </summary>
        [Browsable(false), Editor(typeof(ProOpenWindLink3), typeof(System.Drawing.Design.UITypeEditor)),
        Description("进行设置链接目标"),
        Category("命令")]
        public string 设置链接图片
        {
            get { return this.setlinkImage; }
            set { this.setlinkImage = value; }
        }

        string setlinkFlash;
        [Browsable(false), Editor(typeof(ProOpenWindLink4), typeof(System.Drawing.Design.UITypeEditor)),
        Description("进行设置链接目标"),
        Category("命令")]
        public string 设置链接Flash
        {
            get { return this.setlinkFlash; }
            set { this.setlinkFlash = value; }
        }

        string setlinkVideo;
        [Browsable(false), Editor(typeof(ProOpenWindLink5), typeof(System.Drawing.Design.UITypeEditor)),
        Description("进行设置链接目标"),
        Category("命令")]
        public string 设置链接视频
        {
            get { return this.setlinkVideo; }
            set { this.setlinkVideo = value; }
        }

        string linkImage;
        /// <summary>
        /// The link image, Flash and video paths use PropertyGridFileItem1, 3 and 4. The Flash one
        /// shares PropertyGridFileItem3 with 选择Flash文件.
        /// </summary>
        [Browsable(false), Editor(typeof(PropertyGridFileItem1), typeof(System.Drawing.Design.UITypeEditor)),
        Category("命令"), Description("设置图片文件")]
        public string 选择图片文件
        {
            get { return this.linkImage; }
            set { this.linkImage = value; }
        }

        string linkFlash;
        [Browsable(false), Editor(typeof(PropertyGridFileItem3), typeof(System.Drawing.Design.UITypeEditor)),
        Category("命令"), Description("设置Flash文件")]
        public string 设置Flash文件
        {
            get { return this.linkFlash; }
            set { this.linkFlash = value; }
        }

        string linkVideo;
        [Browsable(false), Editor(typeof(PropertyGridFileItem4), typeof(System.Drawing.Design.UITypeEditor)),
        Category("命令"), Description("设置视频文件")]
        public string 选择视频文件
        {
            get { return this.linkVideo; }
            set { this.linkVideo = value; }
        }
    }
    #endregion
}
