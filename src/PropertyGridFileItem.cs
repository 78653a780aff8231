using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;

namespace DockSample
{
    /// <summary>
    /// Modal editor that picks a picture file path. The other file editors below only change the
    /// dialog's filter.
    /// </summary>
    public class PropertyGridFileItem : UITypeEditor
    {
        /// <summary>
        /// The open-file dialog's filter.
        /// </summary>
        protected virtual string Filter
        {
            get { return "添加图片(*.jpg;*.png;*.gif;*.bmp)|*.jpg;*.png;*.gif;*.bmp"; }
        }

        /// <summary>
        /// Modal makes the grid show a "..." button that calls EditValue.
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService edit = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

            // With no editor service, no dialog is shown and the old value is returned.
            if (edit != null)
            {
                OpenFileDialog ptd = new OpenFileDialog();
                ptd.AddExtension = false;
                ptd.Filter = Filter;

                // On Cancel or close, the previous value is returned unchanged.
                if (ptd.ShowDialog().Equals(DialogResult.OK))
                {
                    value = ptd.FileName;
                }
            }

            return value;
        }
    }

    /// <summary>
    /// Modal editor that picks the picture a link opens.
    /// </summary>
    public class PropertyGridFileItem1 : PropertyGridFileItem
    {
    }

    /// <summary>
    /// Modal editor that picks a .swf file path.
    /// </summary>
    public class PropertyGridFileItem3 : PropertyGridFileItem
    {
        protected override string Filter
        {
            get { return "Flash文件(*.swf)|*.swf"; }
        }
    }

    /// <summary>
    /// Modal editor that picks the video a link opens.
    /// </summary>
    public class PropertyGridFileItem4 : PropertyGridFileItem
    {
        protected override string Filter
        {
            get { return "添加视频(*.flv; *.3gp; *.mp4;*.mov)|*.flv; *.3gp;*.mp4;*.mov"; }
        }
    }

   /// <summary>
   /// Modal editor that picks a .flv file path.
   /// </summary>
   public class PropertyGridFileItem2 : UITypeEditor
    {   
    
        /// <summary>
        /// Modal makes the grid show a "..." button that calls EditValue.
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService edit = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

            // With no editor service, no dialog is shown and the old value is returned.
            if (edit != null)
            {
                OpenFileDialog ptd = new OpenFileDialog();
                // A file name typed without an extension is kept as typed.
                ptd.AddExtension = false;
                ptd.Filter = "添加视频(*.flv)|*.flv";
              

                // On Cancel or close, the previous value is returned unchanged.
                if (ptd.ShowDialog().Equals(DialogResult.OK))
                {
                    value = ptd.FileName;
                }
                ptd.Dispose();
            }

            return value;
           
        }
    }
}
