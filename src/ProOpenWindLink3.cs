using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace DockSample
{
    /// <summary>
    /// Modal property-grid editor that opens the link-image dialog for the button being edited.
    /// </summary>
    public class ProOpenWindLink3 : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService svc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if (svc != null)
            {
                try
                {
                    // "BButton3" gives button index 3.
                    ProBase.CurButton = int.Parse(ProBase.CurCtrl.Replace("BButton", ""));
                    ProBase.frmLinkImageType = 1;
                    ProBase.CurHotspotButton = 1;
                    // The dialog opens only after an image file has been chosen for this button.
                    if (MainForm.ProButton[ProBase.CurButton].选择图片文件 != null && MainForm.ProButton[ProBase.CurButton].选择图片文件 != "")
                    {
                        frmLinkImage frm = new frmLinkImage();
                        frm.ShowDialog();
                    }
                    else
                    {
                        MessageBox.Show("请先选择链接图片的文件！");
                    }
                }
                catch { }
            }

            return "";
        }

    }
}
