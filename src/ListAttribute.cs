using System.Collections.Generic;

namespace DockSample
{
    #region 指定下拉表
    /// <summary>
    /// The file types a hotspot or button can show. The code compares against these exact
    /// texts.
    /// </summary>
    public class ListAttribute1 : System.Attribute
    {
        public string[] lists;
        public ListAttribute1()
        {
            lists = new string[] { "图片"
                                 , "Flash"
                                 , "视频" };
        }
    }

    /// <summary>
    /// The link target types of a hotspot. There is no "无": a hotspot always links somewhere.
    /// </summary>
    public class ListAttribute2 : System.Attribute
    {
        public string[] lists;
        public ListAttribute2()
        {
            lists = new string[] { "链接全景图"
                                 , "链接图片"
                                 , "链接视频"
                                 , "链接网址"
                                 , "链接Flash" };
        }
    }

    /// <summary>
    /// The targets a linked web page opens in, as in frmUrlLink. "_frame/iframe name" makes the
    /// grid show 设置打开名称 for a frame name of the user's own.
    /// </summary>
    public class ListAttribute3 : System.Attribute
    {
        public string[] lists;
        public ListAttribute3()
        {
            lists = new string[] { "_blank"
                                 , "_parent"
                                 , "_self"
                                 , "_top"
                                 , "_frame/iframe name" };
        }
    }

    /// <summary>
    /// The display scales of the hotspot design document (ProPano.显示比例).
    /// </summary>
    public class ListSize : System.Attribute
    {
        public string[] lists;
        public ListSize()
        {
            lists = new string[] { "自动"
                                 , "25%"
                                 , "50%"
                                 , "75%"
                                 , "100%" };
        }
    }

    /// <summary>
    /// The constructor replaces the new empty list with a reference to
    /// ProBase.DefaultHotspotImage, as ListIndexPano2 does for viewpoints. No copy is made.
    /// </summary>
    public class ListIndexPano3 : System.Attribute
    {
        public List<string> lists = new List<string>();
        public ListIndexPano3()
        {
            lists = ProBase.DefaultHotspotImage;
        }
    }
    #endregion
}
