using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;

namespace DockSample {
    /// <summary>
    /// Property model for a picture placed on a panorama. Only attributes control the grid:
    /// Browsable(false) hides a property, and ReadOnly(true) blocks edits in the grid but not from
    /// code.
    /// </summary>
    public class ProPicWall {
        string name = "墙壁画";
        private int weight;
        private int height;
        private int x;
        private int y;
        private double x1;
        private double y1;
        private double x2;
        private double y2;

        /// <summary>
        /// Opacity starts at 100. No setter here checks the range.
        /// </summary>
        private int alpha = 100;
        /// <summary>
        /// This default matches the "链接全景图" entry in ListAttribute.
        /// </summary>
        string linkImageIndex = "链接全景图";

        bool locked = false;
        private string fileImage;
        private string fileImage1;
        private string fileImage2;
        private string fileType = "图片";

        private string panoImages;
        private int panoIndex;
        private string txt;
        private string flashfile;
        private string vidoefile;
        private string panoImge;
        private string linkUrl = "Http://";
        private string linkTarget = "_blank";
        private string linkTargetName;
        private string setlink;
        private string linkImage;
        private string linkVideo; 
        private string setlinkImage;
        private string setlinkVideo;
        private string setlinkFlash;
        private string linkFlash;
        private string defaultfileImage;
        private string setdefaultImage;
        private string panoDirect;
        /// <summary>
        /// Default name is "墙壁画". It cannot be edited in the grid.
        /// </summary>
        [CategoryAttribute("坐标"), ReadOnly(true),Description("名称"),Browsable(true)]
        public string 名称
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// The width property is backed by the field named weight.
        /// </summary>
        [Description("宽度"),Category("坐标"),Browsable(true)]
        public int 宽
        {
            get { return weight; }
            set { weight = value; }
        }
        [Description("宽度"),Browsable(true),Category("坐标")]
        public int 不透明度
        {
            get { return alpha; }
            set { alpha = value; }
        }

        [Category("坐标"), Browsable(true), Description("高度")]
        public int 高
        {
            get { return height; }
            set { height = value; }
        }

        [Category("坐标"), Browsable(true), Description("X")]
        public int X轴
        {
            get { return x; }
            set { x = value; }
        }

        [Description("全景图顺序"),ReadOnly(true),Browsable(false),Category("坐标")]
        public int 所属全景图
        {
            get { return panoIndex; }
            set { panoIndex = value; }
        }


        [Description("全景图方向"),Browsable(false),Category("全景图方向"),ReadOnly(true)]
        public string 全景图方向
        {
            get { return panoDirect; }
            set { panoDirect = value; }
        }
        /// <summary>
        /// The double Y and X properties are kept apart from the int X轴/Y轴 grid coordinates.
        /// Setting one never changes the other.
        /// </summary>
        [Description("Y"),Category("坐标"),Browsable(false),ReadOnly(true)]
        public double Y
        {
            get { return y1; }
            set { y1 = value; }
        }
        [Category("坐标"),Browsable(false),Description("X"),ReadOnly(true)]
        public double X
        {
            get { return x1; }
            set { x1 = value; }
        }

        /// <summary>
        /// Y1 reads and writes field y2, and X1 uses x2. The numbered names are shifted by one
        /// against the fields.
        /// </summary>
        [Category("坐标"), Browsable(false), Description("Y1"), ReadOnly(true)]
        public double Y1
        {
            get { return y2; }
            set { y2 = value; }
        }

        [Browsable(false), ReadOnly(true), Category("坐标"), Description("X1")]
        public double X1
        {
            get { return x2; }
            set { x2 = value; }
        }

        [Description("Y"), Browsable(true), Category("坐标")]
        public int Y轴
        {
            get { return y; }
            set { y = value; }
        }
        /// <summary>
        /// The setter only stores the flag. Nothing in this class stops X轴, Y轴, 宽 or 高 from
        /// changing while it is true.
        /// </summary>
        [Category("坐标"),Description("固定布局坐标，不能移动"),Browsable(true)]
        public bool 锁
        {
            get { return locked; }
            set { locked = value; }
        }
        [Browsable(true), ReadOnly(true), Category("坐标"), Description("所在全景图")]
        public string 所在全景图
        {
            get { return panoImages; }
            set { panoImages = value; }
        }
        

        /// <summary>
        /// The value is stored in vidoefile. The editor named here is PropertyGridFileItem1, a
        /// separate type from PropertyGridFileItem2 below.
        /// </summary>
        [Editor(typeof(PropertyGridFileItem1),typeof(UITypeEditor))]
        [Category("图片文件"), Description("设置图片格式的视频文件"), Browsable(true)]
        public string 选择图片文件
        {
            get { return vidoefile; }
            set { vidoefile = value; }
        }
    }

   /// <summary>
   /// Modal editor that picks a .flv file path.
   /// </summary>
   public class PropertyGridFileItem2 : UITypeEditor
    {   
    
        /// <summary>
        /// Modal makes the grid show a "..." button that calls EditValue.
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService edit = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

            // With no editor service, no dialog is shown and the old value is returned.
            if (edit != null)
            {
                OpenFileDialog ptd = new OpenFileDialog();
                // A file name typed without an extension is kept as typed.
                ptd.AddExtension = false;
                ptd.Filter = "添加视频(*.flv)|*.flv";
              

                // On Cancel or close, the previous value is returned unchanged.
                if (ptd.ShowDialog().Equals(DialogResult.OK))
                {
                    value = ptd.FileName;
                }
                ptd.Dispose();
            }

            return value;
           
        }
    }


    /// <summary>
    /// Property model for one panorama image. 上, 下, 左, 右, 前 and 后 hold the six cube face images,
    /// and each face sits in its own grid category.
    /// </summary>
    public class ProPanoImage
    {
        private string name;
        private int weight;
        private int height;
        private int x;
        private int y;
        private System.Drawing.Color backColor;
        private string backImage;
        private string preloadImage;
        private int moveX;
        private int moveY;
        private string image;
        private int orderID;
        private string top;
        private string left;
        private string back;
        private string right;
        private string front;
        private string botton;

        [Category("名称"),Description("名称"),ReadOnly(true)]
        public string 名称
        {
            get { return name; }
            set { name = value; }
        }


        [Category("大小"),Description("宽")]
        public int 宽
        {
            get { return weight; }
            set { weight = value; }
        }

        [Category("大小"),Description("高")]
        public int 高
        {
            get { return height; }
            set { height = value; }
        }


        [Category("X轴移位"), Description("X轴移位")]
        public int X轴移位
        {
            get { return moveX; }
            set { moveX = value; }
        }

        [Category("Y轴移位"),Description("Y轴移位")]
        public int Y轴移位
        {
            get { return moveY; }
            set { moveY = value; }
        }


        [Category("图片"), Description("图片")]
        public string 图片
        {
            get { return image; }
            set { image = value; }
        }
        [Category("顺序"), Description("顺序")]
        public int 顺序
        {
            get { return orderID; }
            set { orderID = value; }
        }

        [Category("上"), Description("上")]
        public string 上
        {
            get { return top; }
            set { top = value; }
        }

        [Category("左"),Description("左")]
        public string 左
        {
            get { return left; }
            set { left = value; }
        }

        [Category("右"),Description("右")]
        public string 右
        {
            get { return right; }
            set { right = value; }
        }

        [Category("后"),Description("后")]
        public string 后
        {
            get { return back; }
            set { back = value; }
        }

        [Category("前"),Description("前")]
        public string 前
        {
            get { return front; }
            set { front = value; }
        }

        /// <summary>
        /// 下 is backed by the field named botton.
        /// </summary>
        [Category("下"), Description("下")]
        public string 下
        {
            get { return botton; }
            set { botton = value; }
        }
    }

    
        #region 指定下拉表
    /// <summary>
    /// Holds the actions a hotspot can trigger. Each instance rebuilds the same 20 entries, with
    /// "无" at index 0.
    /// </summary>
    public class ListAttribute : System.Attribute
    {
        /// <summary>
        /// This is a public field, so any holder can replace the array or change its entries.
        /// </summary>
        public string[] lists;
        public ListAttribute()
        {

            lists=new string[] {"无"
                                , "上一张全景图"
                                , "下一张全景图"
                                , "自动向上旋转"
                                , "自动向下旋转"
                                , "自动向左旋转"
                                , "自动向右旋转"
                                , "停止自动旋转"
                                , "拉近距离"
                                , "拉大距离"
                                , "放大"
                                , "开关闭标签"
                                , "全屏"
                                , "链接全景图"
                                , "链接图片"
                                , "链接网址"
                                , "链接视频"
                                , "链接Flash"
                                , "地图显示/隐藏"
                                , "微缩图显示/隐藏" };
        }

     
    }
    #endregion
}
