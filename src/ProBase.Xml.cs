/*
 * Builds the player's XML. ConvertType turns a button command string into its position in the
 * ListAttribute list. Xml appends a movie document from shared static settings and the SoundXml,
 * MapXml and URLXml fragments, so those fragments must be filled before Xml runs.
 */
using System.Text;

namespace DockSample
{
    public abstract partial class ProBase
    {
        public static string CurCtrl = "";//当前选中的控件名称
        public static int CurPanoIndex = 0;//当前全景图序号

        /// <summary>
        /// 按钮命令方式转为播放器的命令序号：ListAttribute 中的位置，"无"或找不到时为 "0"。
        /// </summary>
        public static string ConvertType(string strType)
        {
            // A fresh ListAttribute is built on every call, and a value found at position 3 yields
            // "3".
            int index = System.Array.IndexOf(new ListAttribute().lists, strType);
            return (index < 0 ? 0 : index).ToString();
        }

        /// <summary>
        /// 拼 XML2SWF 的 XML 字符串（播放器9）
        /// </summary>
        public static void Xml()
        {
            Xml(strXml);
        }

        /// <summary>
        /// 播放器版本、主界面大小与背景色，加上已拼好的 SoundXml、MapXml、URLXml。
        /// </summary>
        public static void Xml(StringBuilder xml)
        {
            // Appends without clearing, so anything already in the builder stays in front of the
            // XML declaration.
            xml.Append("<?xml version=\"1.0\" encoding=\"utf-8\" ?>");
            xml.Append("<movie version=\"" + FlashPlayer + "\" width=\"" + MainForm.ProMovie.宽 + "\" height=\"" + MainForm.ProMovie.高 + "\" bgcolor=\"" + CommonFunction.ConvertColorFormat(MainForm.ProMovie.背景颜色) + "\">");
            xml.Append("<sound>" + SoundXml + "</sound>");
            xml.Append("<map>" + MapXml + "</map>");
            xml.Append("<url>" + URLXml + "</url>");
            xml.Append("</movie>");
        }
    }
}
