/*
 * Holds the editable settings of one video item for a PropertyGrid. Each property reads or writes
 * a single private field with no validation. The attributes group the properties in the grid and
 * mark 名称 as not user-editable. 视频文件 is edited through a modal file dialog instead of free text.
 */
namespace DockSample
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;

    public class ProVideo
    {
        /// <summary>
        /// Opacity starts at 100 for a new item.
        /// </summary>
        private int alpha = 100;
        /// <summary>
        /// Null until a file is picked, so 视频文件 reads null on a fresh instance.
        /// </summary>
        private string videoFile;
        private int height;
        private bool locked = false;
        private string name;
        private Color backColor = Color.White;
        private int width;
        private int x;
        private int y;

        [Category("大小"), Description("宽")]
        public int 宽
        {
            get
            {
                return this.width;
            }
            set
            {
                this.width = value;
            }
        }

        [Category("大小"), Description("宽")]
        public int 不透明度
        {
            get
            {
                return this.alpha;
            }
            set
            {
                this.alpha = value;
            }
        }

        [Category("大小"), Description("高")]
        public int 高
        {
            get
            {
                return this.height;
            }
            set
            {
                this.height = value;
            }
        }

        [Category("大小"), Description("固定布局坐标，不能移动")]
        public bool 锁
        {
            get
            {
                return this.locked;
            }
            set
            {
                this.locked = value;
            }
        }

        [Category("坐标"), Description("X")]
        public int X轴
        {
            get
            {
                return this.x;
            }
            set
            {
                this.x = value;
            }
        }

        [Category("坐标"), Description("Y")]
        public int Y轴
        {
            get
            {
                return this.y;
            }
            set
            {
                this.y = value;
            }
        }

        /// <summary>
        /// The grid shows a button for this property that opens PropertyGridFileItem2. That editor
        /// offers only .flv files. It returns the chosen full path on OK and leaves the current
        /// value unchanged on cancel.
        /// </summary>
        [Category("名称"), Editor(typeof(PropertyGridFileItem2), typeof(UITypeEditor)), Description("视频文件")]
        public string 视频文件
        {
            get
            {
                return this.videoFile;
            }
            set
            {
                this.videoFile = value;
            }
        }

        /// <summary>
        /// Read-only in the grid only; code may still set the name.
        /// </summary>
        [Category("名称"), ReadOnly(true), Description("名称")]
        public string 名称
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }
    }
}
