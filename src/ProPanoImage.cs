/*
 * Settings object for a panorama image, shown in a PropertyGrid whose rows are labelled with the
 * Chinese property names. Each property reads and writes one private field with no checks, so any
 * value is kept exactly as given. Six string properties, 上, 左, 右, 后, 前 and 下, hold the six faces
 * in the fields top, left, right, back, front and bottom.
 */
using System.ComponentModel;

namespace DockSample
{
    /// <summary>
    /// Each property has its own Category, so most rows fall into separate groups; only 宽 and 高
    /// share 大小.
    /// </summary>
    public class ProPanoImage
    {
        private string name;
        private int width;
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
        private string bottom;

        /// <summary>
        /// ReadOnly stops the name being edited in the grid; code can still set it.
        /// </summary>
        [Category("名称"),Description("名称"),ReadOnly(true)]
        public string 名称
        {
            get { return name; }
            set { name = value; }
        }


        [Category("大小"),Description("宽")]
        public int 宽
        {
            get { return width; }
            set { width = value; }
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


        /// <summary>
        /// 图片 is a plain string row with no file-picker editor attached, unlike 地图文件 in ProMap.
        /// </summary>
        [Category("图片"), Description("图片")]
        public string 图片
        {
            get { return image; }
            set { image = value; }
        }
        /// <summary>
        /// 顺序 holds orderID, which starts at 0 like every int field here.
        /// </summary>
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

        /// <summary>
        /// 后 reads back; the fields list back before right, the reverse of the property order.
        /// </summary>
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

        [Category("下"), Description("下")]
        public string 下
        {
            get { return bottom; }
            set { bottom = value; }
        }
    }

}
