using System.ComponentModel;
using System.Drawing.Design;


namespace DockSample
{
    /// <summary>
    /// Settings object for the map placed on the main screen, shown in the PropertyGrid. The grid
    /// labels each row with the property name, and DummyPropertyWindow matches those labels.
    /// </summary>
    public class ProMap
    {
        //属性
        private string name;
        private int width;
        private int height;
        private int x;
        private int y;
        /// <summary>
        /// Opacity starts at 100; the setter applies no range check.
        /// </summary>
        private int alpha = 100;                        //透明度
        private bool locked = false;          //是否固定
        private string fileImage;                         //地图文件地址
        private bool scroll = false;          //是否显示滚动条

        [ReadOnly(true), Description("名称"), Category("名称")]
        public string 名称
        {
            get { return name; }
            set { name = value; }
        }
        [Category("大小"), Description("宽")]
        public int 宽
        {
            get { return width; }
            set { width = value; }
        }
        [Category("大小"), Description("高")]
        public int 高
        {
            get { return height; }
            set { height = value; }
        }
        [Description("不透明度"), Category("大小")]
        public int 不透明度
        {
            get { return alpha; }
            set { alpha = value; }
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
        /// <summary>
        /// Picked through PropertyGridFileItem; the grid's change handler loads the picture.
        /// </summary>
        [Editor(typeof(PropertyGridFileItem), typeof(UITypeEditor))]
        [Description("地图文件"), Category("地图")]
        public string 地图文件
        {
            get { return fileImage; }
            set { fileImage = value; }
        }
        [Description("是否显示滚动条"), Category("地图")]
        public bool 显示滚动条
        {
            get { return scroll; }
            set { scroll = value; }
        }
    }
}
