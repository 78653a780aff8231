/*
 * Keeps one record's coordinates, back size, image, pano index and direction as ReadOnly(true)
 * properties, so the grid shows them greyed and only code sets them. LinkType, LinkPanoImages and
 * BackColor stay editable. Each property is a plain get/set over a private field with no checks.
 */
namespace DockSample
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;

    public class ProButton1
    {
        private int backHeight;
        private int backwidth;
        private Color backColor;
        private string closeDownImage;
        private string closeImage;
        private string closeOverImage;
        private string image;
        private string linkTargetType;
        private string linkPanoImages;
        private string linkType;
        private string name = "热点";
        private string panoImages;
        private int panoIndex;
        private string panoDirect;
        private int x;
        /// <summary>
        /// X and Y read and write these double fields, not the int fields x and y, so a fractional
        /// position such as 12.5 is kept as given.
        /// </summary>
        private double x1;
        private int y;
        private double y1;
        private string target;

        [Description("X"), Category("坐标"), ReadOnly(true)]
        public double X
        {
            get
            {
                return this.x1;
            }
            set
            {
                this.x1 = value;
            }
        }

        /// <summary>
        /// Target is ReadOnly(true) like the coordinates, so only code sets it.
        /// </summary>
        [ReadOnly(true), Description("X"), Category("坐标")]
        public string Target
        {
            get
            {
                return this.target;
            }
            set
            {
                this.target = value;
            }
        }

        [ReadOnly(true), Category("坐标"), Description("Y")]
        public double Y
        {
            get
            {
                return this.y1;
            }
            set
            {
                this.y1 = value;
            }
        }

        /// <summary>
        /// Backwidth and BackHeight hold ints set by code; the grid shows them greyed.
        /// </summary>
        [ReadOnly(true), Description("Y"), Category("坐标")]
        public int Backwidth
        {
            get
            {
                return this.backwidth;
            }
            set
            {
                this.backwidth = value;
            }
        }

        [ReadOnly(true), Category("坐标"), Description("Y")]
        public int BackHeight
        {
            get
            {
                return this.backHeight;
            }
            set
            {
                this.backHeight = value;
            }
        }

        /// <summary>
        /// LinkType and LinkPanoImages both open the ProOpenWindLink editor, the same one
        /// ProHotspot.设置链接图片 uses, and keep the string it returns.
        /// </summary>
        [Editor(typeof(ProOpenWindLink), typeof(UITypeEditor)), Description("进行设置链接目标"), Category("链接目标")]
        public string LinkType
        {
            get
            {
                return this.linkType;
            }
            set
            {
                this.linkType = value;
            }
        }

        [Category("链接目标"), Editor(typeof(ProOpenWindLink), typeof(UITypeEditor)), Description("进行设置链接目标")]
        public string LinkPanoImages
        {
            get
            {
                return this.linkPanoImages;
            }
            set
            {
                this.linkPanoImages = value;
            }
        }

        /// <summary>
        /// Image is a string while PanoIndex is an int, and both are read-only in the grid; nothing
        /// here keeps the two in step.
        /// </summary>
        [ReadOnly(true), Description("全景图顺序"), Category("坐标")]
        public string Image
        {
            get
            {
                return this.image;
            }
            set
            {
                this.image = value;
            }
        }

        [Description("全景图顺序"), ReadOnly(true), Category("坐标")]
        public int PanoIndex
        {
            get
            {
                return this.panoIndex;
            }
            set
            {
                this.panoIndex = value;
            }
        }

        /// <summary>
        /// PanoDirect is a free string with no list or converter, so any direction text is
        /// accepted.
        /// </summary>
        [Category("全景图方向"), Description("全景图方向"), ReadOnly(true)]
        public string PanoDirect
        {
            get
            {
                return this.panoDirect;
            }
            set
            {
                this.panoDirect = value;
            }
        }

        /// <summary>
        /// BackColor is the only property here with neither ReadOnly nor an Editor, so the grid's
        /// default color editor handles it. When unset it is Color.Empty.
        /// </summary>
        [Category("背景"), Description("背景颜色")]
        public Color BackColor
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
    }
}
