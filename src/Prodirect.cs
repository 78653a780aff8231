using System.ComponentModel;
using System.Drawing.Design;


namespace DockSample
{
    /// <summary>
    /// Settings object for one viewpoint (radar) placed on the map design document. 选择全景图
    /// ties it to a panorama; 全景图顺序 is that panorama's project index, taken from the text
    /// after "|" in the chosen entry.
    /// </summary>
    public class Prodirect
    {
        //属性
        private string name;
        private string mapImage;                          //所在地图
        private int x;
        private int y;
        private bool locked = false;          //是否固定
        private string panoImage;                         //选择的全景图
        private int panoIndex;                            //全景图顺序
        private string leaveImage;                         //鼠标离开时图片
        private string overImage;                        //鼠标选中时图片
        private string downImage;                        //鼠标按下时图片
        private string runImage;                          //运行时图片
        private string defaultImage;                      //预设图片名称
        private int direct;                               //初始方向
        private string txt;                               //描述

        [ReadOnly(true), Description("名称"), Category("名称")]
        public string 名称
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// The map file the viewpoint was placed on; set by code only.
        /// </summary>
        [ReadOnly(true), Description("所在地图"), Category("坐标")]
        public string 所在地图
        {
            get { return mapImage; }
            set { mapImage = value; }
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
        [Description("固定布局坐标，不能移动"), Category("坐标")]
        public bool 锁
        {
            get { return locked; }
            set { locked = value; }
        }
        [TypeConverter(typeof(MyIndexConverter)), ListIndexPano, Description("选择对应的全景图"), Category("全景图")]
        public string 选择全景图
        {
            get { return panoImage; }
            set { panoImage = value; }
        }
        [ReadOnly(true), Description("全景图顺序"), Category("全景图")]
        public int 全景图顺序
        {
            get { return panoIndex; }
            set { panoIndex = value; }
        }
        [Description("初始方向"), Category("全景图")]
        public int 初始方向
        {
            get { return direct; }
            set { direct = value; }
        }
        [Editor(typeof(PropertyGridFileItem), typeof(UITypeEditor))]
        [Description("鼠标离开时的图片"), Category("设置图片")]
        public string 鼠标离开时图片
        {
            get { return leaveImage; }
            set { leaveImage = value; }
        }
        [Editor(typeof(PropertyGridFileItem), typeof(UITypeEditor))]
        [Description("鼠标选中时的图片"), Category("设置图片")]
        public string 鼠标选中时图片
        {
            get { return overImage; }
            set { overImage = value; }
        }
        [Editor(typeof(PropertyGridFileItem), typeof(UITypeEditor))]
        [Description("鼠标按下时的图片"), Category("设置图片")]
        public string 鼠标按下时图片
        {
            get { return downImage; }
            set { downImage = value; }
        }
        /// <summary>
        /// Shared by every viewpoint: changing it on one copies it to all of them.
        /// </summary>
        [Editor(typeof(PropertyGridFileItem), typeof(UITypeEditor))]
        [Description("转动时的图片"), Category("设置图片")]
        public string 运行时图片
        {
            get { return runImage; }
            set { runImage = value; }
        }
        /// <summary>
        /// "不使用", empty or null means the viewpoint's own pictures are used.
        /// </summary>
        [TypeConverter(typeof(MyIndexConverter2)), ListIndexPano2, Description("选择系统预设的图片"), Category("系统预设图片")]
        public string 使用预设图片
        {
            get { return defaultImage; }
            set { defaultImage = value; }
        }
        [Description("描述"), Category("描述")]
        public string 描述
        {
            get { return txt; }
            set { txt = value; }
        }
    }
}
