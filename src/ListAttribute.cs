using System.Collections.Generic;

namespace DockSample
{
    #region 指定下拉表
    /// <summary>
    /// Holds the actions a hotspot can trigger. Each instance rebuilds the same 20 entries, with
    /// "无" at index 0.
    /// </summary>
    public class ListAttribute : System.Attribute
    {
        /// <summary>
        /// This is a public field, so any holder can replace the array or change its entries.
        /// </summary>
        public string[] lists;
        public ListAttribute()
        {

            lists=new string[] {"无"
                                , "上一张全景图"
                                , "下一张全景图"
                                , "自动向上旋转"
                                , "自动向下旋转"
                                , "自动向左旋转"
                                , "自动向右旋转"
                                , "停止自动旋转"
                                , "拉近距离"
                                , "拉大距离"
                                , "放大"
                                , "开关闭标签"
                                , "全屏"
                                , "链接全景图"
                                , "链接图片"
                                , "链接网址"
                                , "链接视频"
                                , "链接Flash"
                                , "地图显示/隐藏"
                                , "微缩图显示/隐藏" };
        }

     
    }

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
    #endregion
}
