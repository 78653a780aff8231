using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace DockSample
{
    /// <summary>
    /// Modal property-grid editor that opens the video dialog for the hotspot being edited.
    /// </summary>
    public class ProOpenWindLink1 : UITypeEditor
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
                    // "PHotspot3" gives hotspot index 3.
                    ProBase.CurHotspot = int.Parse(ProBase.CurCtrl.Replace("PHotspot", ""));
                    ProBase.frmLinkVideoType = 1;
                    ProBase.CurHotspotButton = 0;
                    // The dialog opens only after a video file has been chosen for this hotspot.
                    if (MainForm.ProHotspot[ProBase.CurHotspot].链接视频文件 != null && MainForm.ProHotspot[ProBase.CurHotspot].链接视频文件 != "")
                    {
                        frmVideo frm = new frmVideo();
                        frm.ShowDialog();
                    }
                    else
                    {
                        MessageBox.Show("请先选择链接视频的文件！");
                    }
                }
                catch { }
            }

            return "";
        }

    }
}
