/*
 * Holds one item's settings (name, size, position, a lock flag and two view-angle limits) as
 * properties that each just read or write a backing field, with no checks or derived values. The
 * Category and Description attributes group and label them for a property editor such as a
 * PropertyGrid, which shows the Chinese property names as they stand.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace DockSample
{
    public class ProFrame
    {
        private string name;
        private int width;
        private int height;
        private int x;
        private int y;
        int yangshi;
        int fushi;
        Color backColor;
        string backImage;
        string preloadImage;
        bool locked = false;

        /// <summary>
        /// Only the two angle limits start at non-default values, 60 and -60; the other fields keep
        /// their type defaults such as 0, null, false and Color.Empty.
        /// </summary>
        public ProFrame()
        {
            yangshi = 60;
            fushi = -60;
        }

        /// <summary>
        /// ReadOnly(true) only stops a property editor from changing the name; code can still
        /// assign it through this setter.
        /// </summary>
        [Description("名称")]
        [Category("名称")]
        [ReadOnly(true)]
        public string 名称
        {
            get
            {
                return this.name;
            }
            set
            {
               this. name=value;
            }
        }
        [Category("大小")]
        [Description("宽")]
        public int 宽
        {
            get
            {
                return this.width;
            }
            set
            {
                this.width=value;
            }
        }
        [Description("高")]
        [Category("大小")]
        public int 高
        {
            get
            {
                return this.height;
            }
            set
            {
                this.height=value;
            }
        }
        [Category("坐标")]
        [Description("X")]
        public int X轴
        {
            get
            {
                return this.x;
            }
            set
            {
                this.x=value;
            }
        }
        [Description("Y")]
        [Category("坐标")]
        public int Y轴
        {
            get
            {
                return this.y;
            }
            set
            {
                this.y=value;
            }
        }
        /// <summary>
        /// The flag is only stored; this class does not itself block changes to X轴 or Y轴.
        /// </summary>
        [Category("坐标")]
        [Description("固定布局坐标，不能移动")]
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
        [Category("仰俯视角度")]
        [Description("设置最大仰视的角度角度，仰视的角度在0°至60°之间，0°为平视，45°为头顶,此项参数主要应用少于360°的全景图。")]
        public int 最大仰视角度
        {
            get
            {
                return this.yangshi;
            }
            // Any int is stored as given; callers must keep the 0 to 60 range that the description
            // states.
            set
            {
                this.yangshi = value;
            }
        }

        [Description("设置最大俯视的角度角度，俯视的角度在0°至-60°之间，0°为平视，-45°为脚底,此项参数主要应用少于360°的全景图。")]
        [Category("仰俯视角度")]
        public int 最大俯视角度
        {
            get
            {
                return this.fushi;
            }
            // Also stored unchecked, so callers must keep the value between -60 and 0.
            set
            {
                this.fushi = value;
            }
        }

    }
}
