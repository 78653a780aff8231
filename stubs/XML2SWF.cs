// Stand-in for the SWF compiler SWFScout.XML2SWF, which has no build for Mono: SaveToFile writes
// a text file carrying the XML handed to LoadXMLFromString instead of a compiled .swf.
namespace SWFScout
{
    using System.IO;
    using System.Text;

    public class XML2SWF
    {
        private string xml = "";

        public void LoadXMLFromString(string xml, bool b)
        {
            this.xml = xml;
        }

        public void SaveToFile(string path)
        {
            File.WriteAllText(path, "<!-- XML2SWF stand-in: not a compiled SWF -->\r\n" + xml, new UTF8Encoding(false));
        }
    }
}
