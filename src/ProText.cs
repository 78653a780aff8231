/*
 * Holds the editable settings of one text item for a PropertyGrid. Each public property reads or
 * writes exactly one private field, with no checks or conversions. The System.ComponentModel
 * attributes only set the category the grid groups a property under, its description text, and
 * whether the grid lets the user edit it. Any range or consistency rule must therefore be kept by
 * the code that reads these values.
 */
namespace DockSample
{
    public class ProText
    {
        private string name = "地图";
        private int width;
        private int alpha = 100;
        private int height;
        private bool locked = false;
        private int x;
        private int y;
        /// <summary>
        /// Starts as null, so 文字内容 returns null until something assigns it.
        /// </summary>
        private string text;
        /// <summary>
        /// Each instance creates its own 9-point regular font. The 字体 getter hands out this same
        /// Font object, and the setter replaces the reference.
        /// </summary>
        private System.Drawing.Font windowFont = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular);
        private System.Drawing.Color backColor = System.Drawing.Color.White;
        /// <summary>
        /// Text is drawn black on white (backColor above) unless 背景颜色 or 文字颜色 is changed.
        /// </summary>
        private System.Drawing.Color fontColor = System.Drawing.Color.Black;

        [System.ComponentModel.Description("名称"), System.ComponentModel.Category("文字内容")]
        public string 文字内容
        {
            get { return this.text; }
            set { this.text = value; }
        }

        /// <summary>
        /// ReadOnly(true) only stops editing in the grid. Code can still assign 名称 through the
        /// public setter.
        /// </summary>
        [System.ComponentModel.Description("名称"), System.ComponentModel.Category("名称"), System.ComponentModel.ReadOnly(true)]
        public string 名称
        {
            get { return this.name; }
            set { this.name = value; }
        }

        [System.ComponentModel.Description("宽"), System.ComponentModel.Category("大小")]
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

        [System.ComponentModel.Description("宽"), System.ComponentModel.Category("大小")]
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

        [System.ComponentModel.Description("高"), System.ComponentModel.Category("大小")]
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

        /// <summary>
        /// Only stores the flag. Nothing in this class refuses changes to X轴 or Y轴 while it is
        /// true.
        /// </summary>
        [System.ComponentModel.Category("大小"), System.ComponentModel.Description("固定布局坐标，不能移动")]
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

        [System.ComponentModel.Category("背景颜色"), System.ComponentModel.Description("背景颜色")]
        public System.Drawing.Color 背景颜色
        {
            get
            {
                return this.backColor;
            }
            set
            {
                this.backColor = value;
            }
        }

        [System.ComponentModel.Category("文字颜色"), System.ComponentModel.Description("文字颜色")]
        public System.Drawing.Color 文字颜色
        {
            get
            {
                return this.fontColor;
            }
            set
            {
                this.fontColor = value;
            }
        }

        [System.ComponentModel.Description("字体"), System.ComponentModel.Category("文档设置")]
        public System.Drawing.Font 字体
        {
            get
            {
                return this.windowFont;
            }
            set
            {
                this.windowFont = value;
            }
        }

        /// <summary>
        /// Accepts any int, including negative values, because no bounds are enforced here.
        /// </summary>
        [System.ComponentModel.Description("X"), System.ComponentModel.Category("坐标")]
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

        [System.ComponentModel.Description("Y"), System.ComponentModel.Category("坐标")]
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
    }
}
