/*
 * A plain data object whose properties carry System.ComponentModel attributes, which a property
 * grid reads to decide which values to show, how to group them by Category, and which are
 * read-only. The class holds values only. It does no validation, drawing or movement, so nothing
 * here acts on its settings.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace DockSample
{
	public class ProLabel
	{

		private string name;
		/// <summary>
		/// The int pair x, y is the editable position shown under the 坐标 category. The double pair
		/// x1, y1 is stored separately, and nothing here keeps the two pairs in sync.
		/// </summary>
		private int x;
		private int y;
		private double x1;
		private double y1;
		private string panoImages;
		private int panoIndex;
		private string content="景点的详细介绍";
		private string title="景点标题";
		/// <summary>
		/// A new Font object is built for each instance when it is constructed.
		/// </summary>
		private System.Drawing.Font windowFont=new System.Drawing.Font("宋体",15);
		private Color backColor=Color.White;
		private string panoDirect;
		
		
		/// <summary>
		/// The lock flag is only stored. Any rule that a locked label cannot move must be enforced
		/// by whatever reads it.
		/// </summary>
		private bool locked=false;
		
		 [
		 ReadOnly(true),
		 Browsable(true),
		 Category("名称"),
            DescriptionAttribute("名称")
         ]
		public string 名称
		{
			get{return name;}
			set{name=value;}
		
		}
   
	[Category("坐标"),DescriptionAttribute("X"),
	 Browsable(true)]
	public    int X轴
	{
		get{return x;}
		set{x=value;}
	}
      [DescriptionAttribute("Y"),Browsable(true),
        Category("坐标")]
	public int Y轴
	{
		get{return y;}
		set{y=value;}
	}
	 [
	 DescriptionAttribute("固定布局坐标，不能移动"),
		 Browsable(true),
		 Category("坐标"),
	 ]
	public bool 锁
	{
		get{return locked;}
		set{locked=value;}
	}
		
	/// <summary>
	/// Browsable(false) hides this value from a property grid, while code can still read and set
	/// it.
	/// </summary>
	[
	ReadOnly(true),BrowsableAttribute(false),
        DescriptionAttribute("X"),
        CategoryAttribute("位置")]
		public double X
		{
			get{return x1;}
			set{x1=value;}
		}
	[
	ReadOnly(true),BrowsableAttribute(false),
	 DescriptionAttribute("Y"),

		 CategoryAttribute("位置")
	]
	public double Y
	{
		get{return y1;}
		set{y1=value;}
	}
	[
		  Browsable(true),
		 Category("标题"),
            DescriptionAttribute("标题") 
	 ]
	public string 标题
	{
		get{return title;}
		set{title=value;}
		
	}	
	[
	
		 Browsable(true),
	       CategoryAttribute("内容"),
            DescriptionAttribute("内容") 
        ]
	public string 内容
	{

	    get{return content;}
		set{content=value;}
	}
		/// <summary>
		/// ReadOnly(true) only blocks editing in the grid. The public setter still lets code assign
		/// any value, including null.
		/// </summary>
		[
		 ReadOnly(true),
	        Browsable(true),
		 Category("所在全景图"),
            DescriptionAttribute("所在全景图") 
		 ]
	public string 所在全景图
	{

	    get{return panoImages;}
		set{panoImages=value;}
	}
		[
			ReadOnly(true),
			BrowsableAttribute(false),
		 Category("所在全景图顺序"),
            DescriptionAttribute("全景图顺序") 
		 ]
	public int 全景图顺序
	{

	    get{return panoIndex;}
		set{panoIndex=value;}
	}
	       [
		 Browsable(true),
		 Category("背景"),
            DescriptionAttribute("背景颜色") 
			]
	public Color 背景颜色
	{
		get{return backColor;}
		set{backColor=value;}
	}
		   private Color fontColor=Color.Red;
		 [
		 Browsable(true),
		 Category("文字颜色"),
            DescriptionAttribute("文字颜色") 
		 ]
	public Color 文字颜色
	{
		get{return fontColor;}
		set{fontColor=value;}
	}
		 [
		 ReadOnly(true),
		 Browsable(true),
		 Category("全景图方向"),
            DescriptionAttribute("全景图方向") 
		 ]
	public string PanoDirect
	{
		get{return panoDirect;}
		set{panoDirect=value;}
	}
	
		[Browsable(true),
		Category("文档设置"),
            DescriptionAttribute("字体") 
		]
	public   System.Drawing.Font 字体
	{
		get{return windowFont;}
		set{windowFont=value;}
	}
	
		
	/// <summary>
	/// Does nothing, so every default comes from the field initializers.
	/// </summary>
	public ProLabel()
		{
		    
		}

	

	}
}
