using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace DockSample
{
    /// <summary>
    /// Modal property-grid editor that opens the Flash dialog for the button being edited.
    /// </summary>
    public class ProOpenWindLink4 : UITypeEditor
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
                    ProBase.frmLinkFlashType = 1;
                    ProBase.CurHotspotButton = 1;
                    // The dialog opens only after a Flash file has been chosen for this button.
                    if (MainForm.ProButton[ProBase.CurButton].设置Flash文件 != null && MainForm.ProButton[ProBase.CurButton].设置Flash文件 != "")
                    {
                        frmFlash frm = new frmFlash();
                        frm.ShowDialog();
                    }
                    else
                    {
                        MessageBox.Show("请先选择链接Flash的文件！");
                    }
                }
                catch { }
            }

            return "";
        }

    }
}
