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

}
