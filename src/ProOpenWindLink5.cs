/*
 * Property-grid editor that, for the hotspot button currently selected, sets shared ProBase fields
 * and opens the video link dialog modally when a video file is already chosen.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace DockSample
{
    public class ProOpenWindLink5 : UITypeEditor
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
                    // The index comes from the control name, e.g. "BButton3" gives 3; a name that
                    // doesn't parse falls into the empty catch and nothing opens.
                    ProBase.CurButton = int.Parse(ProBase.CurCtrl.Replace("BButton", ""));
                    ProBase.frmLinkVideoType = 1;
                    ProBase.CurHotspotButton = 1;
                    if (MainForm.ProButton[ProBase.CurButton].选择视频文件 != null && MainForm.ProButton[ProBase.CurButton].选择视频文件 != "")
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

            // An empty string is always returned as the new property value.
            return "";
        }

    }
}
