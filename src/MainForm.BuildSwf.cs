/*
 * Builds a Flash file from the project settings. Shared XML buffers on ProBase and ProBase10 are
 * cleared first, then refilled with the sound, text, image and map strings. They are assembled for
 * player 9 or player 10, loaded into XML2SWF and saved to ProBase.SaveFile. The output folder is
 * then opened. These steps share static state, so they must run in the order BuildSwf calls them.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Diagnostics;
using System.IO;

using WeifenLuo.WinFormsUI;
using WeifenLuo.WinFormsUI.Docking;
using AxShockwaveFlashObjects;
using SWFScout;

using System.Web.Security;
using System.Resources;
using System.Net.NetworkInformation;

namespace DockSample
{
    /// <summary>
    /// 主框架窗口
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Empties every shared buffer, resets the sound, hotspot and map strings and clears
        /// SaveMapImages. This stops the output of an earlier build from being mixed into the next
        /// one.
        /// </summary>
        private void XmlNull()
        {
            if (ProBase.strXml.Length > 0) ProBase.strXml.Remove(0, ProBase.strXml.Length);  
            if (ProBase10.strXml.Length > 0) ProBase10.strXml.Remove(0, ProBase10.strXml.Length);  
            if (ProBase.ButtonXML.Length > 0) ProBase.ButtonXML.Remove(0, ProBase.ButtonXML.Length);
            if (ProBase.DirectXML.Length > 0) ProBase.DirectXML.Remove(0, ProBase.DirectXML.Length);
            if (ProBase.TxtXml.Length > 0) ProBase.TxtXml.Remove(0, ProBase.TxtXml.Length);
            if (ProBase.DirectXML.Length > 0) ProBase.DirectXML.Remove(0, ProBase.DirectXML.Length);
            if (ProBase.Map1XML.Length > 0) ProBase.Map1XML.Remove(0, ProBase.Map1XML.Length);
            if (ProBase.ShiPingQiangXML.Length > 0) ProBase.ShiPingQiangXML.Remove(0, ProBase.ShiPingQiangXML.Length);
            if (ProBase.PicWallXML.Length > 0) ProBase.PicWallXML.Remove(0, ProBase.PicWallXML.Length);
            ProBase.SoundXml = "";
            ProBase.HotspotXML = "";
            ProBase.MapXml = "";
            ProBase.SaveMapImages.Clear();

        }
        public static string SoundStatus { get { return ProBase.SoundStatus.ToString(); } }//放置的声音

        /// <summary>
        /// 拼音频接口XML字符串：放置了声音且有播放图片时（XmlFun 只在此时复制 Sound.mp3）为 Sound.mp3 及其位置、大小、透明度，否则为空。
        /// </summary>
        private void SoundFun()
        {
            // Requires the sound to be placed (status 1) and both file names to be non-empty.
            // Otherwise SoundXml keeps the empty value set by XmlNull.
            if (ProBase.SoundStatus == 1 && ProSound.声音文件 != null && ProSound.声音文件 != "" && ProSound.播放图片文件 != null && ProSound.播放图片文件 != "")
            {
                // Each coordinate and size goes through FixLength (width 5, opacity 3), and the
                // whole fragment goes through StrToHex before it is stored.
                ProBase.SoundXml = CommonFunction.StrToHex("<imgList><img u='mirarex/Sound.mp3' x='" + CommonFunction.FixLength(ProSound.X轴.ToString(), 5) + "' y='" + CommonFunction.FixLength(ProSound.Y轴.ToString(), 5) + "' width='" + CommonFunction.FixLength(ProSound.宽.ToString(), 5) + "' height='" + CommonFunction.FixLength(ProSound.高.ToString(), 5) + "' alpha='" + CommonFunction.FixLength(ProSound.不透明度.ToString(), 3) + "'/></imgList>");
            }
        }

        /// <summary>
        /// 拼地图XML字符串：主界面放置了地图时由 ProMap 的位置、大小、滚动条与透明度拼成。
        /// </summary>
        private void MapFun()
        {
            // When MapStatus is not 1, MapXml stays empty from XmlNull.
            if (ProBase.MapStatus == 1)
            {
                // The boolean scroll-bar setting is written as Scroll='1' or Scroll='0'.
                ProBase.MapXml = CommonFunction.StrToHex("<imgList><img mapx='" + CommonFunction.FixLength(ProMap.X轴.ToString(), 5) + "' mapy='" + CommonFunction.FixLength(ProMap.Y轴.ToString(), 5) + "' width='" + CommonFunction.FixLength(ProMap.宽.ToString(), 5) + "' Scroll='" + (ProMap.显示滚动条 ? "1" : "0") + "' height='" + CommonFunction.FixLength(ProMap.高.ToString(), 5) + "' mapalpha='" + CommonFunction.FixLength(ProMap.不透明度.ToString(), 3) + "'/></imgList>");
            }
        }
        #region 生成XML文件
        /// <summary>
        /// Overwrites any existing file, written as UTF-8 with a byte order mark. A failed write
        /// is passed on, so the export stops and its caller reports the failure.
        /// </summary>
        public void CreateFile(string path, string Text)
        {
            Encoding utf = Encoding.GetEncoding("utf-8");
            try
            {
                StreamWriter sw = new StreamWriter(path, false, utf);
                sw.Write(Text);
                sw.Flush();
                sw.Close();
            }
            catch (Exception ex)
            {
                string strEx = ex.Message;
                // A bare throw passes the original exception and its stack trace to the caller.
                throw;
            }
        }
        #endregion
        /// <summary>
        /// Runs the whole export while a progress bar advances in steps of 10. It must start with
        /// XmlNull, because the later steps add to shared static buffers.
        /// </summary>
        private void BuildSwf()
        {
            myProcessBar.Show();
            XmlNull();//清空变量
            // Sound and map strings are built before ProBase.Xml or ProBase10.Xml is called, so
            // that the assembled document can use them.
            SoundFun(); //拼音频接口XML字符串
            myProcessBar.Increase(10);
            XmlFun(); //拼文字与图片接口XML字符串
            MapFun(); //拼地图XML字符串
            myProcessBar.Increase(10);

            // Holds the generated XML until SaveToFile writes the Flash file.
            XML2SWF m_xml2swf = new XML2SWF();

            //设置XML字符串
            if (ProBase.FlashPlayer == 9)
            {
                #region 播放器9
                // A FlashPlayer value of 9 selects the player-9 builder. Any other value,
                // including unset ones, falls to the player-10 branch.
                ProBase.Xml();
                myProcessBar.Increase(10);
                m_xml2swf.LoadXMLFromString(ProBase.strXml.ToString(), true);//strXml直接放入生成XML2SWF中的strXml参数  
                #endregion
            }
            else 
            
            {
                #region 播放器10
                ProBase10.Xml();
                myProcessBar.Increase(10);
                m_xml2swf.LoadXMLFromString(ProBase10.strXml.ToString(), true);//strXml直接放入生成XML2SWF中的strXml参数  

                #endregion
            
            
            }
            
            myProcessBar.Increase(10);
            myProcessBar.Increase(10);
            myProcessBar.Increase(10);

            try
            {
                // Any exception from saving is caught here and reported as a file-in-use message.
                // The method then goes on to the remaining steps.
                m_xml2swf.SaveToFile(ProBase.SaveFile); //生成flash文件
            }
            catch
            {

                MessageBox.Show("抱歉！文件正在使用中，生成flash文件(" + ProBase.SaveFile + ")出错。");
            }
            // The progress bar is advanced even when saving failed.
            myProcessBar.Increase(10);
            myProcessBar.Increase(10);
            myProcessBar.Increase(10);
            myProcessBar.Increase(10);
            myProcessBar.Increase(10);
            myProcessBar.Increase(10);
            // Opens the output folder in the shell, whether or not the save worked. Mono does not
            // hand a folder to the desktop's handler itself, so there xdg-open is started with it.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                System.Diagnostics.Process.Start("xdg-open", ProBase.SaveFileDirectory);
            else
                System.Diagnostics.Process.Start(ProBase.SaveFileDirectory);
        }
    }
}
