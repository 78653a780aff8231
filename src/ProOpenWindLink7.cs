/*
 * Reads Hotspot.xml from the application folder into a fresh DataSet on each edit. The table
 * MyHotpots holds the preset count in its Hotpots column, and Hotpot0 holds the first preset's
 * name, type, file path u, Width and Height. The values go both into the hotspot's settings in
 * MainForm.ProHotspot and onto its picture control in MainForm.PHotspot, and then the property
 * window is given the settings again.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace DockSample
{
    /// <summary>
    /// Modal property-grid editor that gives the hotspot being edited the default preset: the
    /// first preset (Hotpot0) of Hotspot.xml. It is applied as choosing it in 使用预设图片 does.
    /// </summary>
    public class ProOpenWindLink7 : UITypeEditor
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
                    int n = int.Parse(ProBase.CurCtrl.Replace("PHotspot", ""));
                    ProBase.CurHotspot = n;
                    DataSet ds = new DataSet();
                    // A missing or unreadable file throws here, and the empty catch leaves the
                    // hotspot as it was.
                    ds.ReadXml(Application.StartupPath + "\\Hotspot.xml");
                    if (int.Parse(ds.Tables["MyHotpots"].Rows[0]["Hotpots"].ToString()) > 0)
                    {
                        DataRow row = ds.Tables["Hotpot0"].Rows[0];
                        MainForm.ProHotspot[n].使用预设图片 = row["name"].ToString();
                        // Only an image preset (type "1") replaces the picture; every preset sets
                        // the size.
                        if (row["type"].ToString() == "1")
                        {
                            // The path in u is passed through CommonFunction.ToPhysicalPath, with
                            // the startup folder as the base, before the picture is loaded.
                            MainForm.PHotspot[n].Image = Image.FromFile(CommonFunction.ToPhysicalPath(row["u"].ToString(), Application.StartupPath));
                        }
                        MainForm.ProHotspot[n].宽 = int.Parse(row["Width"].ToString());
                        MainForm.ProHotspot[n].高 = int.Parse(row["Height"].ToString());
                        // The control gets the same Width and Height as the settings, so the two
                        // sizes stay equal.
                        MainForm.PHotspot[n].Width = int.Parse(row["Width"].ToString());
                        MainForm.PHotspot[n].Height = int.Parse(row["Height"].ToString());
                        // This is done last, after both the settings and the control hold the new
                        // size.
                        MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProHotspot[n]);
                    }
                    else
                    {
                        MessageBox.Show("没有系统预设的图片！");
                    }
                }
                catch { }
            }

            return "";
        }

    }
}
