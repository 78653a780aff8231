/*
 * Holds the editable settings of one picture item (name, size, opacity, lock flag, background
 * colour, position and image path) as plain fields behind Chinese-named properties. The Category
 * and Description attributes group and label these properties for a property grid. Every setter
 * stores its value as given, with no validation or clamping.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using System.Security.Permissions;
using System.Drawing.Imaging;
using System.Web;
using WeifenLuo.WinFormsUI.Docking;


namespace DockSample
{
    public class ProPic
    {
        //属性
        private string name;
        private int width;
        private int height;
        private int x;
        private int y;
        /// <summary>
        /// Opacity starts at 100, and the property enforces no range.
        /// </summary>
        private int alpha = 100;						//透明度
        private bool locked = false;          //是否固定
        private Color backColor = Color.White;  //图片背景色
        private string fileImage;                         //图片地址

        /// <summary>
        /// ReadOnly(true) only stops editing in a property grid; code can still change the name
        /// through the setter.
        /// </summary>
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
        [Description("宽"), Category("大小")]
        public int 不透明度
        {
            get { return alpha; }
            set { alpha = value; }
        }
        [Category("大小"), Description("高")]
        public int 高
        {
            get { return height; }
            set { height = value; }
        }
        /// <summary>
        /// The flag is only stored here, and nothing in this class stops X轴 or Y轴 from changing.
        /// </summary>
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
        /// A property grid opens PropertyGridFileItem, a UITypeEditor, to edit this path string.
        /// </summary>
        [Editor(typeof(PropertyGridFileItem), typeof(System.Drawing.Design.UITypeEditor))]
        [Description("图片文件"), Category("背景")]
        public string 图片文件
        {
            get { return fileImage; }
            set { fileImage = value; }
        }
    }
}
