using System.Data;
using System.Windows.Forms;

namespace DockSample
{
    public partial class MainForm
    {
        /// <summary>
        /// 读取系统预设图片
        /// Fills the 使用预设图片 drop-downs from Radar.xml (viewpoints) and Hotspot.xml (hotspots)
        /// in the startup folder, read the same way XmlFun reads them. Each list starts with
        /// "不使用", the value that means no preset.
        /// </summary>
        private void LoadDefaultImage()
        {
            ProBase.DefaultDirectImage.Clear();
            ProBase.DefaultHotspotImage.Clear();
            ProBase.DefaultDirectImage.Add("不使用");
            ProBase.DefaultHotspotImage.Add("不使用");

            DataSet ds = new DataSet();
            ds.ReadXml(Application.StartupPath + "\\Radar.xml");
            int count = int.Parse(ds.Tables["MyRadars"].Rows[0]["Radars"].ToString());
            for (int i = 0; i < count; i++)
            {
                ProBase.DefaultDirectImage.Add(ds.Tables["radar" + i].Rows[0]["name"].ToString());
            }

            DataSet ds2 = new DataSet();
            ds2.ReadXml(Application.StartupPath + "\\Hotspot.xml");
            count = int.Parse(ds2.Tables["MyHotpots"].Rows[0]["Hotpots"].ToString());
            for (int i = 0; i < count; i++)
            {
                ProBase.DefaultHotspotImage.Add(ds2.Tables["Hotpot" + i].Rows[0]["name"].ToString());
            }
        }
    }
}
