/*
 * Modal property-grid editor that opens the Flash dialog for the hotspot being edited, the hotspot
 * counterpart of ProOpenWindLink4. EditValue takes the hotspot index from the name in
 * ProBase.CurCtrl and records it in ProBase's static fields, together with the Flash mode and a
 * zero button flag. It shows frmFlash only when the hotspot already has a Flash file, and it
 * returns an empty string in every case.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DockSample
{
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
            IWindowsFormsEditorService svr = (IWindowsFormsEditorService)provider.GetService
                (typeof(IWindowsFormsEditorService));
            if (svr != null)
            {
                //获取editorService 服务，它提供WindowForms编辑的用户界面，
                try
                {


                    // "PHotspot3" gives 3; a remainder that is not a number throws, and the empty
                    // catch ends the edit before any ProBase field is set.
                    ProBase.CurHotspot = int.Parse(ProBase.CurCtrl.Replace("PHotspot", ""));

                    ProBase.frmLinkFlashType = 1;//链接打开Flash
                    ProBase.CurHotspotButton = 0;//无按钮响应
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
}
