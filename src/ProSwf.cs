/*
 * Holds the settings of a Flash (SWF) element: its name, size, opacity, lock flag, X/Y coordinates
 * and file path. The settings are exposed as attributed properties so that a PropertyGrid can
 * group, describe and edit them. Each property only reads or writes its backing field, with no
 * validation or change notification.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using WeifenLuo.WinFormsUI.Docking;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Collections;

namespace DockSample
{
	#region 添加SWF图像
	public class ProSwf
	{
		#region 基本资料

		private string name;		//控件名称

		/// <summary>
		/// ReadOnly(true) stops users from editing the name in a property grid, but code can still
		/// assign it.
		/// </summary>
		[ReadOnly(true), Description("名称"), Category("名称")]
		public string 名称
		{
			get	{ return name; }
			set { name = value;	}
		}
		#endregion


		#region 位置和范围


		/// <summary>
		/// Opacity defaults to 100, and no range is enforced on later values.
		/// </summary>
		private int alpha=100;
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

        bool locked = false;		//是否固定尺寸
        [Description("固定布局坐标，不能移动"), Category("大小")]
		public bool 锁
		{
			get { return locked; }
			set 
			{ 
				locked = value;	
			}
		}


        private int x;
        [Category("坐标"), Description("X")]
		public int X轴
		{
			get { return x; }
			set { x = value;}
		}

        private int y;
        [Description("Y"), Category("坐标")]
		public int Y轴
		{
			get { return y; }
			set { y = value; }
		}
		#endregion


		#region 效果
        /// <summary>
        /// A property grid uses PropertyGridFileItem3 as the UITypeEditor for this value instead of
        /// plain text entry.
        /// </summary>
        [Editor(typeof(PropertyGridFileItem3), typeof(UITypeEditor))]
        [Description("Flash文件"), Category("背景")]
        public string Flash文件
        {
            get { return flashFile; }
            set { flashFile = value; }
        }

        private Color backColor = Color.White;			//背景色

		#endregion


		#region 私有变量

		private int width;			//控件宽度
		private int height;			//控件高度

		#endregion


        private string flashFile;//Flash文件路径


	}

	#endregion
}
