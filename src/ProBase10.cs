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
    }
}
