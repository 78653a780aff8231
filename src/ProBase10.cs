using System.Text;

namespace DockSample
{
    public abstract partial class ProBase10
    {
        /// <summary>
        /// One buffer shared by every ProBase10 subclass and instance; clear it before building new
        /// XML.
        /// </summary>
        public static StringBuilder strXml = new StringBuilder(128);

        /// <summary>
        /// 拼 XML2SWF 的 XML 字符串（播放器10）
        /// </summary>
        public static void Xml()
        {
            ProBase.Xml(strXml);
        }
    }
}
