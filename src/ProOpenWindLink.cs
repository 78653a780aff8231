/*
 * Modal property-grid editor that opens the link-image dialog for the hotspot being edited, the
 * hotspot counterpart of ProOpenWindLink3. It takes the hotspot index from ProBase.CurCtrl and
 * stores it with the dialog mode in ProBase's static fields. It then shows frmLinkImage only if
 * that hotspot already has a link image file.
 */
namespace DockSample
{
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    public class ProOpenWindLink : UITypeEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService service = (IWindowsFormsEditorService) provider.GetService(typeof (IWindowsFormsEditorService));
            if (service != null)
            {
                try
                {
                    // "PHotspot3" gives index 3; any other name makes int.Parse throw, and the
                    // empty catch then skips the dialog.
                    ProBase.CurHotspot = int.Parse(ProBase.CurCtrl.Replace("PHotspot", ""));
                    ProBase.frmLinkImageType = 1;
                    ProBase.CurHotspotButton = 0;
                    if ((MainForm.ProHotspot[ProBase.CurHotspot].链接图片文件 != null) && (MainForm.ProHotspot[ProBase.CurHotspot].链接图片文件 != ""))
                    {
                        frmLinkImage frm = new frmLinkImage();
                        frm.ShowDialog();
                        frm.Dispose();
                    }
                    else
                    {
                        MessageBox.Show("请先选择链接图片的文件！");
                    }
                }
                catch
                {
                }
            }
            return "";
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
    }
}
