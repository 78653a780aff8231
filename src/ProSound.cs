/*
 * Each property reads and writes one private field with no checks. The grid labels its rows with
 * the Chinese property names and groups them by Category into 名称, 大小, 坐标 and 声音. The two picture
 * paths use the PropertyGridFileItem file editor, while the sound file path is a plain text row.
 */
using System.ComponentModel;
using System.Drawing.Design;


namespace DockSample
{
    /// <summary>
    /// Settings object for the background sound button: its place and size, the play and stop
    /// pictures, and the sound file copied out as Sound.mp3 on export.
    /// </summary>
    public class ProSound
    {
        //属性
        private string name;
        private int width;
        private int height;
        private int x;
        private int y;
        /// <summary>
        /// alpha starts at 100, while width, height and position start at 0; the setter accepts any
        /// int.
        /// </summary>
        private int alpha = 100;                        //透明度
        /// <summary>
        /// locked starts false; its description says a locked item keeps its layout coordinates.
        /// </summary>
        private bool locked = false;          //是否固定
        private string playImage;                         //播放图片地址
        private string stopImage;                         //停止图片地址
        private string soundFile;                         //声音文件地址

        /// <summary>
        /// ReadOnly only stops edits through the grid; code can still assign the name.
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
        [Editor(typeof(PropertyGridFileItem), typeof(UITypeEditor))]
        [Description("播放时显示的图片"), Category("声音")]
        public string 播放图片文件
        {
            get { return playImage; }
            set { playImage = value; }
        }
        [Editor(typeof(PropertyGridFileItem), typeof(UITypeEditor))]
        [Description("停止播放时显示的图片"), Category("声音")]
        public string 停止播放图片
        {
            get { return stopImage; }
            set { stopImage = value; }
        }
        /// <summary>
        /// Unlike the two picture rows, this one has no Editor attribute, so the grid edits it as
        /// text.
        /// </summary>
        [Description("声音文件"), Category("声音")]
        public string 声音文件
        {
            get { return soundFile; }
            set { soundFile = value; }
        }
    }
}
