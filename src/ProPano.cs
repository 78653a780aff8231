/*
 * Holds an image's name, size and display scale as properties for a property editor. Every
 * property except 显示比例 is marked ReadOnly, so only the scale can be edited there, while code can
 * still set all of them.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace DockSample
{
    public class ProPano
    {
        private string name;
        private int width;
        private int height;
        private string image;
        /// <summary>
        /// The scale is kept as text, not a number, and starts as 自动 rather than a ratio.
        /// </summary>
        private string percent = "自动";
        [Category("名称")]
        [ReadOnly(true)]
        [Description("名称")]
        public string 名称
        {
            get
            {
                return name;
            }
            set
            {
                this.name = value;
            }
        }

        [ReadOnly(true)]
        [Category("大小")]
        [Description("宽")]
        public int 宽
        {
            get
            {
                return width;
            }
            set
            {
                this.width = value;
            }
        }

        [Category("大小")]
        [ReadOnly(true)]
        [Description("高")]
        public int 高
        {
            get
            {
                return height;
            }
            set
            {
                this.height = value;
            }
        }

        [ReadOnly(true)]
        [Category("图片名称")]
        [Description("图片")]
        public string 图片名称
        {
            get
            {
                return image;
            }
            set
            {
                this.image = value;
            }
        }

        /// <summary>
        /// The TypeConverter attribute makes a property editor use MySizeConverter whenever it
        /// displays or parses this string.
        /// </summary>
        [ListSize]
        [TypeConverter(typeof(MySizeConverter))]
        [Description("图片")]
        [Category("显示图片比例")]
        public string 显示比例
        {
            get
            {
                return this.percent;
            }
            set
            {
                this.percent = value;
            }
        }

    }
}
