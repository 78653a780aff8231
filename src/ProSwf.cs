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
		/// ReadOnly lets the grid show the name but not change it.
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
		/// Opacity starts at 100.
		/// </summary>
		private int alpha=100;
        [Category("大小"), Description("宽")]
		public int 宽
		{
			get { return weight; }
			set { weight = value; }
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
        [Editor(typeof(PropertyGridFileItem3), typeof(UITypeEditor))]
        [Description("Flash文件"), Category("背景")]
        public string Flash文件
        {
            get { return fileImage; }
            set { fileImage = value; }
        }

        private Color backColor = Color.White;			//背景色

		#endregion


		#region 私有变量

		private int weight;			//控件宽度
		private int height;			//控件高度

		#endregion


        private string fileImage;//Flash文件路径


	}

	#endregion




    /// <summary>
    /// A modal editor that opens the Flash-link dialog for the current hotspot. It ignores the
    /// incoming value and always returns "", so the edited property is left empty.
    /// </summary>
    public class ProOpenWindLink2 : UITypeEditor
    {

        #region IUITypeEditor 成员
        //返回UITypeEditor的编辑样式
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            {
                return UITypeEditorEditStyle.Modal;
            }

        }
        //获取WindowsForms编辑状态并在该对话框中编辑值
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Without the editor service nothing is shown and "" is still returned.
            IWindowsFormsEditorService svr = (IWindowsFormsEditorService)provider.GetService
                (typeof(IWindowsFormsEditorService));
            if (svr != null)
            {
                //获取editorService 服务，它提供WindowForms编辑的用户界面，
                try
                {


                    // CurCtrl is expected to be "PHotspot" plus a number, e.g. "PHotspot3" gives
                    // hotspot index 3. Any other text makes int.Parse throw, and the empty catch
                    // below swallows it, so no dialog opens.
                    ProBase.CurHotspot = int.Parse(ProBase.CurCtrl.Replace("PHotspot", ""));

                    ProBase.frmLinkFlashType = 1;//链接打开Flash
                    ProBase.CurHotspotButton = 0;//无按钮响应
                    // The dialog opens only if the hotspot already has a Flash file that is
                    // neither null nor empty. Otherwise the user is told to pick one first.
                    if (MainForm.ProHotspot[ProBase.CurHotspot].设置Flash文件 != null && MainForm.ProHotspot[ProBase.CurHotspot].设置Flash文件 != "")
                    {
                        frmFlash frm = new frmFlash();
                        frm.ShowDialog();
                        frm.Dispose();
                    }
                    else
                        MessageBox.Show("请先选择链接Flash的文件！");
                }
                catch { }

            }
            //返回值
            return "";

        }
        #endregion
    }





    class MyConverter : ExpandableObjectConverter
    {

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {

            return true;

        }



        /// <summary>
        /// Exclusive means the grid accepts only values from the list, with no free text.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {

            return true;

        }



        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)

        {//创建StandardValuesCollection对象，供调用方法填充列表

            // The property being edited must carry a ListAttribute. If it has none, attr is null
            // and the next line throws.
            ListAttribute attr = (ListAttribute)context.PropertyDescriptor.Attributes[typeof(ListAttribute)];//获得调用方法绑定的特性，由特性提供列表

            TypeConverter.StandardValuesCollection sCol = new TypeConverter.StandardValuesCollection((ICollection)attr.lists);//使用特性中的列表创建StandardValuesCollection对象
            
            return sCol;

        }



        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return true;

        }

    }
}
