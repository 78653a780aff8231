/*
 * Holds the settings of one wall-picture item as plain properties that a Windows Forms
 * PropertyGrid displays and edits, grouped and labelled by their Category and Description
 * attributes. Each property reads and writes exactly one private field, with no validation or
 * cross-field logic, so callers must keep values consistent. Browsable decides whether the grid
 * lists a property at all, and ReadOnly stops grid edits while code can still call the setter.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;

namespace DockSample {
    public class ProPicWall {
        /// <summary>
        /// Default label shown under 名称; the grid cannot edit it, but code can overwrite it through
        /// the setter.
        /// </summary>
        string name = "墙壁画";
        private int width;
        private int height;
        private int x;
        private int y;
        /// <summary>
        /// These four doubles pair by position: X returns x1, Y returns y1, X1 returns x2 and Y1
        /// returns y2.
        /// </summary>
        private double x1;
        private double y1;
        private double x2;
        private double y2;

        /// <summary>
        /// Opacity starts at 100, and 不透明度 stores any int as given, negative or above 100 included.
        /// </summary>
        private int alpha = 100;
        string linkTargetType = "链接全景图";

        bool locked = false;
        private string fileImage;
        private string fileImage1;
        private string fileImage2;
        private string fileType = "图片";

        /// <summary>
        /// panoImages backs 所在全景图 and is a separate field from panoImage.
        /// </summary>
        private string panoImages;
        private int panoIndex;
        private string txt;
        private string flashfile;
        private string pictureFile;
        private string panoImage;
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
        [CategoryAttribute("坐标"), ReadOnly(true),Description("名称"),Browsable(true)]
        public string 名称
        {
            get { return name; }
            set { name = value; }
        }
        [Description("宽度"),Category("坐标"),Browsable(true)]
        public int 宽
        {
            get { return width; }
            set { width = value; }
        }
        /// <summary>
        /// Backed by alpha, not width, whatever its Description text says.
        /// </summary>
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

        /// <summary>
        /// Hidden from the grid by Browsable(false), so only code sets the pano index.
        /// </summary>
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
        /// Only stores the flag; nothing in this class reads it or blocks changes to X轴 or Y轴.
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
        /// The value is stored in pictureFile. The editor named here is PropertyGridFileItem1, a
        /// separate type from PropertyGridFileItem2 below.
        /// </summary>
        [Editor(typeof(PropertyGridFileItem1),typeof(UITypeEditor))]
        [Category("图片文件"), Description("设置图片格式的视频文件"), Browsable(true)]
        public string 选择图片文件
        {
            get { return pictureFile; }
            set { pictureFile = value; }
        }
    }
}
