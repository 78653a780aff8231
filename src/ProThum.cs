using System.ComponentModel;


namespace DockSample
{
    /// <summary>
    /// Settings object for the thumbnail strip (ctrThum) and the size and layout of the pictures
    /// in it.
    /// </summary>
    public class ProThum
    {
        //属性
        private string name;
        private int width;
        private int height;
        private int x;
        private int y;
        private bool locked = false;          //是否固定
        /// <summary>
        /// A new strip reads these right after construction to size its four pictures. 68 x 51
        /// with four a row fits two rows of pictures inside the 276 x 109 strip placed by the
        /// toolbox.
        /// </summary>
        private int imageWidth = 68;          //缩略图宽度
        private int imageHeight = 51;         //缩略图高度
        /// <summary>
        /// 0 lays every picture out in one row.
        /// </summary>
        private int perRow = 4;             //每行数量

        [ReadOnly(true), Description("名称"), Category("名称")]
        public string 名称
        {
            get { return name; }
            set { name = value; }
        }
        [Category("大小"), Description("宽度")]
        public int 宽度
        {
            get { return width; }
            set { width = value; }
        }
        [Category("大小"), Description("高度")]
        public int 高度
        {
            get { return height; }
            set { height = value; }
        }
        [Description("固定布局坐标，不能移动"), Category("大小")]
        public bool 锁
        {
            get { return locked; }
            set { locked = value; }
        }
        [Description("X"), Category("坐标")]
        public int X轴
        {
            get { return x; }
            set { x = value; }
        }
        [Category("坐标"), Description("Y")]
        public int Y轴
        {
            get { return y; }
            set { y = value; }
        }
        [Description("缩略图的宽度"), Category("缩略图")]
        public int 图片宽度
        {
            get { return imageWidth; }
            set { imageWidth = value; }
        }
        [Description("缩略图的高度"), Category("缩略图")]
        public int 图片高度
        {
            get { return imageHeight; }
            set { imageHeight = value; }
        }
        [Description("每行显示的缩略图数量，0为一行显示"), Category("缩略图")]
        public int 每行数量
        {
            get { return perRow; }
            set { perRow = value; }
        }
    }
}
