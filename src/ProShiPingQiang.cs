/*
 * Holds the settings of one video wall item as fields behind pass-through properties, with no
 * checks on any value. The attributes on each property decide whether a PropertyGrid shows it,
 * under which category, and whether the grid lets the user edit it. Properties marked ReadOnly or
 * Browsable(false) are still public, so other code can set them.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace DockSample
{
	/// <summary>
	/// 视频墙属性。
	/// </summary>
	/// 
	public class ProShiPingQiang
	{

		/// <summary>
		/// 属性 视频墙的构造函数
		/// </summary>
		public ProShiPingQiang()
		{
		}

		/// <summary>
		/// ReadOnly(true) on the property below only stops grid edits, so code can still rename the
		/// item.
		/// </summary>
		private  string  name="视频墙";//名称
		private int width = 0;//宽度

		[CategoryAttribute("坐标"), Browsable(true), Description("名称"), ReadOnly(true)]
		public string 名称 { get { return name; } set { name = value; } }
		[Browsable(true), Description("宽度"), CategoryAttribute("坐标")]
		public int 宽 { get { return width; } set { width = value; } }

		/// <summary>
		/// The default of 100 is stored as given, and no range is enforced.
		/// </summary>
		private int alpha = 100;//不透明度

		[Browsable(true), CategoryAttribute("坐标"), Description("宽度")]
		public int 不透明度 { get { return alpha; } set { alpha = value; } }

		private int height = 0;//高度
		[CategoryAttribute("坐标"), Description("高度"), Browsable(true)]
		public int 高 { get { return height; } set { height = value; } }

		private int x = 0;
		[Description("X"), Browsable(true), CategoryAttribute("坐标")]
		public int X轴 { get { return x; } set { x = value; } }

		/// <summary>
		/// Browsable(false) hides this index from the grid, so it changes only when code sets it.
		/// </summary>
		private int panoIndex = 0;//索引
		[CategoryAttribute("坐标"), ReadOnly(true), Browsable(false), Description("全景图顺序")]
		public int 所属全景图 { get { return panoIndex; } set { panoIndex = value; } }

		private string panoDirect;//方向
		[CategoryAttribute("全景图方向"), Description("全景图方向"), Browsable(false), ReadOnly(true)]
		public string 全景图方向 { get { return panoDirect; } set { panoDirect = value; } }

		private int y = 0;
		[Browsable(true), Description("Y"), CategoryAttribute("坐标")]
		public int Y轴 { get { return y; } set { y = value; } }

		/// <summary>
		/// These doubles are hidden from the grid and kept apart from the int X轴/Y轴, so setting one
		/// never updates the other; Y maps to y1, X to x1, Y1 to y2 and X1 to x2.
		/// </summary>
		private double y1 = 0;
		[Description("Y"), Browsable(false), ReadOnly(true), CategoryAttribute("坐标")]
		public double Y { get { return y1; } set { y1 = value; } }

		private double x1 = 0;
		[CategoryAttribute("坐标"), Description("X"), Browsable(false), ReadOnly(true)]
		public double X { get { return x1; } set { x1 = value; } }

		private double y2 = 0;
		[Description("Y1"), Browsable(false), ReadOnly(true), CategoryAttribute("坐标")]
		public double Y1 { get { return y2; } set { y2 = value; } }

		private double x2 = 0;
		[CategoryAttribute("坐标"), Browsable(false), ReadOnly(true), Description("X1")]
		public double X1 { get { return x2; } set { x2 = value; } }

		/// <summary>
		/// The flag is only stored here, so any rule against moving a locked wall must be kept by
		/// its callers.
		/// </summary>
		private bool locked = false;//固定布局视频墙不能移动
		[Browsable(true), CategoryAttribute("坐标"), Description("固定布局坐标，不能移动")]
		public bool 锁 { get { return locked; } set { locked = value; } }

		private string panoImages;//所在全景图
		[ReadOnly(true), Browsable(true), CategoryAttribute("坐标"), Description("所在全景图")]
		public string 所在全景图 { get { return panoImages; } set { panoImages = value; } }


		/// <summary>
		/// Fields without a public property stay out of the grid, which lists only public
		/// properties.
		/// </summary>
		private string fileImage;//图片路径
		private string fileImage1;//备用图片路径
		private string fileImage2;//备用2图片路径

		private string linkTargetType = "链接全景图";
		private string fileType = "图片";

		private string setlink;
		private string linkImage;
		private string linkVideo;


		private string txt;


		private string flashfile;
		private string videoFile;
		private string panoImage;

		/// <summary>
		/// The Editor attribute makes the grid open PropertyGridFileItem2 to edit this string.
		/// </summary>
		[CategoryAttribute("视频文件"), Description("设置视频格式的视频文件"), Editor(typeof(PropertyGridFileItem2), typeof(UITypeEditor))]
		[Browsable(true)]
		public string 选择视频文件 { get { return videoFile; } set { videoFile = value; } }

		private string linkUrl = "Http://";
		private string linkTarget = "_blank";


		private string linkTargetName;

		private string setlinkImage;
		private string setlinkVideo;   
		private string setlinkFlash;         
		private string linkFlash;

		private string defaultfileImage; 
		private string setdefaultImage;
	}
}
