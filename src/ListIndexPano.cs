using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Windows.Forms;

using System.Windows.Forms.Design;

namespace DockSample
{
    /// <summary>
    /// 给属性栏列表添加 图片所用，此处是前景图
    /// </summary>
    public class ListIndexPano1 : Attribute
    {
        public List<string> lists = new List<string>();

        public ListIndexPano1()
        {
            // "无" is the first choice, so the list always has at least one entry.
            lists.Add("无");
            lists.AddRange(ProBase.PanoImages);

           
        }

    }


    /// <summary>
    /// 给属性栏列表添加 图片所用，此处是背景图
    /// </summary>
    public class ListIndexPano:Attribute
    {
        public List<string> lists = new List<string>();
       
        public ListIndexPano()
       {
           // The list is shared with ProBase.PanoImages, not copied, and has no "无" entry, so
           // changes through either reference show in both.
           lists = ProBase.PanoImages;
       }

    }


    /// <summary>
    /// The constructor replaces the new empty list with a reference to ProBase.DefaultDirectImage.
    /// No copy is made, so changes to lists change that shared list. Each time the attribute is
    /// built, it reflects the current contents of that list.
    /// </summary>
    public class ListIndexPano2 : System.Attribute
    {
        public List<string> lists = new List<string>();
        public ListIndexPano2()
        {
            lists = ProBase.DefaultDirectImage;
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
}
