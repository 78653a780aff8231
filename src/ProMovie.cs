using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;


namespace DockSample
{
    /// <summary>
    /// Settings object for the main screen itself (the "主界面设计" canvas). Its size and
    /// background go into the exported movie; the right-click entry is used only when registered.
    /// </summary>
    public class ProMovie
    {
        //属性
        private string name;
        /// <summary>
        /// Width and height start at the size of the design canvas, DummyDoc.panel2 (643 x 596).
        /// </summary>
        private int width = 643;
        private int height = 596;
        private bool locked = false;          //是否固定
        /// <summary>
        /// Starts black, the colour the design canvas starts with.
        /// </summary>
        private Color backColor = Color.Black;  //背景色
        private string backImage;                         //背景图片地址
        private string menuName;                          //右键菜单名称
        private string menuUrl;                           //右键菜单网址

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
        [Description("固定布局坐标，不能移动"), Category("大小")]
        public bool 锁
        {
            get { return locked; }
            set { locked = value; }
        }
        [Description("背景颜色"), Category("背景")]
        public Color 背景颜色
        {
            get { return backColor; }
            set { backColor = value; }
        }
        [Editor(typeof(PropertyGridFileItem), typeof(UITypeEditor))]
        [Description("背景图片"), Category("背景")]
        public string 背景图片
        {
            get { return backImage; }
            set { backImage = value; }
        }
        [Description("右键菜单名称"), Category("右键菜单")]
        public string 右键菜单名称
        {
            get { return menuName; }
            set { menuName = value; }
        }
        [Description("右键菜单网址"), Category("右键菜单")]
        public string 右键菜单网址
        {
            get { return menuUrl; }
            set { menuUrl = value; }
        }
    }
}
