/*
 * Handles picking and hit-testing of placed items on this DummyDoc page. A mouse press activates
 * the page, copies the press point into p and p1, stores the sender in m_seletedCtrl, runs NewCtrl
 * and then CtrlProperty. CtrlProperty turns the control's Name into one of MainForm's shared
 * setting objects, stores the name in ProBase.CurCtrl and gives that object to
 * MainForm.m_propertyWindow. For hotspot and button items it also shows or hides attributes
 * through CommonFunction.SetPropertyVisibility, based on the object's current values. MyMouseLeave
 * and MousePointPosition handle the cursor: the latter sorts a point into an edge, corner, drag or
 * none zone, using Band as the edge width.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace DockSample
{
    public partial class DummyDoc : DockContent
    {
        /// <summary>
        /// Has the shape of a mouse event handler, and its steps run in a fixed order: activate the
        /// page, copy the point, record the control, call NewCtrl, then call CtrlProperty. p and p1
        /// both get the same coordinates, which come from the sender's MouseEventArgs and so are
        /// relative to that control.
        /// </summary>
        public void MyMouseDown(object sender, MouseEventArgs e)
        {
            // Activating first brings this document page forward before any selection work starts.
            this.Activate();
            p.X = e.X;
            p.Y = e.Y;
            p1.X = e.X;
            p1.Y = e.Y;

            // cur_c is null when sender is not a Control. The first Name read in CtrlProperty then
            // throws inside its try and the handler ends quietly.
            Control cur_c = sender as Control;
         
            // m_seletedCtrl is set even when cur_c is null, so a press from a sender that is not a
            // Control clears the recorded control.
            m_seletedCtrl = cur_c;      
            // NewCtrl runs outside the try, so an exception from it is not swallowed by the empty
            // catch in CtrlProperty.
            NewCtrl(sender, e);
            CtrlProperty(cur_c);
        }

        /// <summary>
        /// Shows the settings of an item in the property window and records it as ProBase.CurCtrl.
        /// The placing code calls it for a new item; the mouse handlers are not hooked here.
        /// </summary>
        public void CtrlProperty(Control cur_c)
        {
            // Every failure in the chain below ends in the empty catch. That includes a null
            // control, a suffix that int.Parse rejects, or an index beyond a settings collection.
            // Any state already changed before the throw stays changed.
            try
            {
                // The four fixed names are matched exactly and map to single objects. The later
                // branches match a leading prefix and read the rest of the name as an index.
                if (cur_c.Name == "picView")
                {
                    ProBase.CurCtrl = "picView";
                    // Each fixed name shares one object from MainForm, so every control with that
                    // name edits the same settings.
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProFrame1);
                }
                else if (cur_c.Name == "PicMap")
                {
                    ProBase.CurCtrl = "PicMap";
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProMap);
                }
                else if (cur_c.Name == "ctrThum")
                {
                    ProBase.CurCtrl = "ctrThum";
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProThum);
                }
                else if (cur_c.Name == "Sound")
                {
                    ProBase.CurCtrl = "Sound";
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProSound);
                }
                else if (cur_c.Name.IndexOf("PicT") == 0)
                {
                    // Replace removes every occurrence of the prefix, not only the leading one.
                    // For the name PicT12 the remainder is "12", so n is 12 and ProPic[12] is
                    // selected. With no digits after the prefix, int.Parse throws before
                    // ProBase.CurCtrl changes.
                    int n = int.Parse(cur_c.Name.Replace("PicT", "")); 
                    // CurCtrl is written before the indexer runs. If n is outside ProPic, CurCtrl
                    // names this control while the property window keeps its previous object.
                    ProBase.CurCtrl = cur_c.Name;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProPic[n]);
                }
                else if (cur_c.Name.IndexOf("FlashF") == 0)
                {
                    // FlashF, Video and PDirect follow the same pattern as PicT, using ProSwf,
                    // ProVideo and ProDirect.
                    int n = int.Parse(cur_c.Name.Replace("FlashF", "")); 
                    ProBase.CurCtrl = cur_c.Name;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProSwf[n]);
                }
                else if (cur_c.Name.IndexOf("Video") == 0)
                {
                    int n = int.Parse(cur_c.Name.Replace("Video", ""));
                    ProBase.CurCtrl = cur_c.Name;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProVideo[n]);
                }
                else if (cur_c.Name.IndexOf("PDirect") == 0)
                {
                    int n = int.Parse(cur_c.Name.Replace("PDirect", ""));
                    ProBase.CurCtrl = cur_c.Name;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProDirect[n]);
                }
                else if (cur_c.Name.IndexOf("PHotspot") == 0)
                {
                    // Hotspots get extra work. After they are selected, attribute visibility is
                    // set in two independent passes, one keyed on 设置文件类型 and one on 链接目标类型, and
                    // then the object is selected again.
                    int n = int.Parse(cur_c.Name.Replace("PHotspot", ""));                             
                        
                     ProBase.CurCtrl = cur_c.Name;
                     // This first selection happens before any of the visibility changes below.
                     MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProHotspot[n]);

                     // Each matched value of 设置文件类型 shows exactly one group: the three mouse-state
                     // images, the Flash choice or the video choice. A value matching none of the
                     // three leaves whatever visibility earlier calls set.
                     if (MainForm.ProHotspot[n].设置文件类型 == "图片")
                     {
                         #region 控制属性可见性

                         CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "鼠标按下时图片", true);
                         CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "鼠标离开时图片", true);
                         CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "鼠标选中时图片", true);
                         CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "选择Flash文件", false);
                         CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "选择视频文件", false);
                         #endregion
                     }
                     else if (MainForm.ProHotspot[n].设置文件类型 == "Flash")
                     {
                         #region 控制属性可见性

                         CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "鼠标按下时图片", false);
                         CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "鼠标离开时图片", false);
                         CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "鼠标选中时图片", false);
                         CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "选择Flash文件", true);
                         CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "选择视频文件", false);
                         #endregion
                     }
                     else if (MainForm.ProHotspot[n].设置文件类型 == "视频")
                     {
                         #region 控制属性可见性

                         CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "鼠标按下时图片", false);
                         CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "鼠标离开时图片", false);
                         CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "鼠标选中时图片", false);
                         CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "选择Flash文件", false);
                         CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "选择视频文件", true);
                         #endregion
                     }
                    // The link pass does not depend on the file pass, so both run for every
                    // hotspot. Each branch sets all ten link attributes. A 链接目标类型 matching no
                    // branch leaves them as they were.
                    if (MainForm.ProHotspot[n].链接目标类型 == "链接全景图")
                    {
                        #region 控制属性可见性
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "链接网址", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置打开方式", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置打开名称", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "链接图片文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "链接视频文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置链接图片", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置链接视频", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "选择全景图", true);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置Flash文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置链接Flash", false);
                        #endregion
                    }
                    else if (MainForm.ProHotspot[n].链接目标类型 == "链接图片")
                    {
                        #region 控制属性可见性
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "链接网址", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置打开方式", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置打开名称", false);
                        // This branch, and the video and Flash branches below, each show a pair:
                        // the file choice plus its link setting. All other link attributes are
                        // hidden.
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "链接图片文件", true);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "链接视频文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置链接图片", true);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置链接视频", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "选择全景图", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置Flash文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置链接Flash", false);
                        #endregion
                    }
                    else if (MainForm.ProHotspot[n].链接目标类型 == "链接视频")
                    {
                        #region 控制属性可见性
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "链接网址", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置打开方式", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置打开名称", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "链接图片文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "链接视频文件", true);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置链接图片", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置链接视频", true);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "选择全景图", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置Flash文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置链接Flash", false);
                        #endregion
                    }
                    else if (MainForm.ProHotspot[n].链接目标类型 == "链接Flash")
                    {
                        #region 控制属性可见性
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "链接网址", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置打开方式", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置打开名称", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "链接图片文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "链接视频文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置链接图片", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置链接视频", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "选择全景图", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置Flash文件", true);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置链接Flash", true);
                        #endregion
                    }
                    else if (MainForm.ProHotspot[n].链接目标类型 == "链接网址")
                    {
                        #region 控制属性可见性
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "链接网址", true);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置打开方式", true);
                        // 设置打开名称 is hidden here and then decided again by the check below. Its
                        // final state depends only on 设置打开方式.
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置打开名称", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "链接图片文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "链接视频文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置链接图片", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置链接视频", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "选择全景图", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置Flash文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置链接Flash", false);
                        // Only the exact text "_frame/iframe name" shows the name attribute. Any
                        // other value, including null, hides it.
                        if (MainForm.ProHotspot[n].设置打开方式 == "_frame/iframe name")
                        {
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置打开名称", true);
                        }
                        else
                        {
                            CommonFunction.SetPropertyVisibility(MainForm.ProHotspot[n], "设置打开名称", false);
                        }
                        #endregion
                    }
                    // The object is passed to the property window a second time, after all the
                    // visibility calls above. The last selection the window receives therefore
                    // follows them.
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProHotspot[n]);
                }
                else if (cur_c.Name.IndexOf("ShiPingQiang") == 0)
                {
                    // ShiPingQiang, PicWall, RTextBox and Ulabel only select their object; no
                    // attributes are shown or hidden for them.
                    int n = int.Parse(cur_c.Name.Replace("ShiPingQiang", ""));
                    ProBase.CurCtrl = cur_c.Name;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProShiPingQiang[n]);
                }
                else if (cur_c.Name.IndexOf("PicWall") == 0)
                {
                    // PicWall is tested after PicT. The text PicWall does not begin with PicT, so
                    // the order of these two branches does not change which one matches.
                    int n = int.Parse(cur_c.Name.Replace("PicWall", ""));
                    ProBase.CurCtrl = cur_c.Name;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProPicWall[n]);
                }
                else if (cur_c.Name.IndexOf("RTextBox") == 0)
                {
                    int n = int.Parse(cur_c.Name.Replace("RTextBox", ""));
                    ProBase.CurCtrl = cur_c.Name;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProText[n]);
                }
                else if (cur_c.Name.IndexOf("Ulabel") == 0)
                {
                    int n = int.Parse(cur_c.Name.Replace("Ulabel", ""));
                    ProBase.CurCtrl = cur_c.Name;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProLabel[n]);
                }
                else if (cur_c.Name.IndexOf("BButton") == 0)
                {
                    // Buttons run two passes like hotspots, keyed on 命令方式 and then 设置文件类型. They
                    // are selected only once, at the end, after all the visibility calls.
                    int n = int.Parse(cur_c.Name.Replace("BButton", ""));
                    ProBase.CurCtrl = cur_c.Name;
                    // Unlike the hotspot pass, this chain ends in an else. Any 命令方式 outside the
                    // five link values hides all ten link attributes, and that includes the two
                    // show/hide toggles tested further down.
                    if (MainForm.ProButton[n].命令方式 == "链接全景图")
                    {
                        #region 控制属性可见性

                        // Button attribute names differ from the hotspot ones for the same role,
                        // for example 设置链接网址 rather than 链接网址 and 选择图片文件 rather than 链接图片文件. The
                        // two lists cannot be copied between kinds unchanged.
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接网址", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置打开方式", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置打开名称", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择图片文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择视频文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接图片", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接视频", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择全景图", true);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置Flash文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接Flash", false);
                        #endregion
                    }
                    else if (MainForm.ProButton[n].命令方式 == "链接图片")
                    {
                        #region 控制属性可见性
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接网址", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置打开方式", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置打开名称", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择图片文件", true);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择视频文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接图片", true);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接视频", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择全景图", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置Flash文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接Flash", false);
                        #endregion
                    }
                    else if (MainForm.ProButton[n].命令方式 == "链接视频")
                    {
                        #region 控制属性可见性
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接网址", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置打开方式", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置打开名称", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择图片文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择视频文件", true);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接图片", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接视频", true);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择全景图", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置Flash文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接Flash", false);
                        #endregion
                    }
                    else if (MainForm.ProButton[n].命令方式 == "链接网址")
                    {
                        #region 控制属性可见性

                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接网址", true);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置打开方式", true);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置打开名称", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择图片文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择视频文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接图片", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接视频", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择全景图", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置Flash文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接Flash", false);
                        // Same rule as for hotspots: only "_frame/iframe name" leaves 设置打开名称
                        // visible.
                        if (MainForm.ProButton[n].设置打开方式 == "_frame/iframe name")
                        {
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置打开名称", true);
                        }
                        else
                        {
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置打开名称", false);
                        }                            
                        #endregion
                    }
                    else if (MainForm.ProButton[n].命令方式 == "链接Flash")
                    {
                        #region 控制属性可见性
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接网址", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置打开方式", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置打开名称", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择图片文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择视频文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接图片", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接视频", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择全景图", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置Flash文件", true);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接Flash", true);
                        #endregion
                    }
                    else
                    {
                        #region 控制属性可见性

                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接网址", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置打开方式", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置打开名称", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择图片文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择视频文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接图片", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接视频", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择全景图", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置Flash文件", false);
                        CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "设置链接Flash", false);
                        #endregion
                    }                       

                    // The file pass also looks at 命令方式. For the two show/hide toggles it shows the
                    // 隐藏时图片 and 显示时图片 pair and hides the other five file attributes. There is no
                    // final else, so a 设置文件类型 outside the three values leaves all seven untouched.
                    if (MainForm.ProButton[n].设置文件类型 == "图片")
                    {
                        if (MainForm.ProButton[n].命令方式 == "微缩图显示/隐藏" || MainForm.ProButton[n].命令方式 == "地图显示/隐藏")  
                        {
                            #region 控制属性可见性

                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "隐藏时图片", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "显示时图片", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标按下时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标离开时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标选中时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择Flash文件", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "视频文件", false);
                            #endregion
                        }
                         
                        else
                        {
                            #region 控制属性可见性

                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标按下时图片", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标离开时图片", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标选中时图片", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择Flash文件", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "视频文件", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "隐藏时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "显示时图片", false);
                            #endregion
                        } 

                       
                    }
                    else if (MainForm.ProButton[n].设置文件类型 == "Flash")
                    {
                        if (MainForm.ProButton[n].命令方式 == "微缩图显示/隐藏" || MainForm.ProButton[n].命令方式 == "地图显示/隐藏")  
                        {
                            #region 控制属性可见性
                            // This branch also changes the object. A toggle button whose file type
                            // is Flash is switched to "图片", so it takes the 图片 branch next time.
                            // Selecting such a button therefore alters its stored setting.
                            MainForm.ProButton[n].设置文件类型 = "图片";   
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标按下时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标离开时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标选中时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择Flash文件", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "视频文件", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "隐藏时图片", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "显示时图片", true);
                            #endregion
                        }
                         
                        else
                        {
                            #region 控制属性可见性

                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标按下时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标离开时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标选中时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择Flash文件", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "视频文件", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "隐藏时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "显示时图片", false);
                            #endregion
                        }                         
                        
                    }
                    else if (MainForm.ProButton[n].设置文件类型 == "视频")
                    {
                        if (MainForm.ProButton[n].命令方式 == "微缩图显示/隐藏" || MainForm.ProButton[n].命令方式 == "地图显示/隐藏")  
                        {
                            #region 控制属性可见性
                            // Same rewrite as in the Flash branch, here for a toggle button whose
                            // file type is 视频.
                            MainForm.ProButton[n].设置文件类型 = "图片";   
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标按下时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标离开时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标选中时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择Flash文件", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "视频文件", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "隐藏时图片", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "显示时图片", true);
                            #endregion
                        }
                         
                        else
                        {
                            #region 控制属性可见性

                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标按下时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标离开时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "鼠标选中时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "选择Flash文件", false);
                            // For buttons the video attribute is named 视频文件, not 选择视频文件 as on
                            // hotspots.
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "视频文件", true);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "隐藏时图片", false);
                            CommonFunction.SetPropertyVisibility(MainForm.ProButton[n], "显示时图片", false);
                            #endregion
                        }  
                         
                    }

                    // This is the only selection for buttons, and it comes after both visibility
                    // passes.
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProButton[n]);
                }

            }
            catch
            {
            }
        }
        //鼠标离开,改变光标
        public void MyMouseLeave(object sender, EventArgs e)
        {
            // Clears the zone recorded for the last pointer position and restores the plain
            // cursor, so no resize or drag zone stays set once the pointer has left.
            m_MousePointPosition = EnumMousePointPosition.MouseSizeNone;
            this.Cursor = Cursors.Arrow;
        }
        //判断光标在图形中的位置,并返回该类型
        private EnumMousePointPosition MousePointPosition(Size size,MouseEventArgs e)
        {
            // Coordinates are relative to the item: (0,0) is its top-left corner and size marks
            // its bottom-right. The four comparisons are joined with the non-short-circuit |, so
            // the test passes when any one holds. MouseSizeNone is returned only when all four
            // fail.
            if (e.X >= -Band | e.X <= size.Width | e.Y >= -Band | e.Y <= size.Height)
            {
                // X is tested before Y, and corners before edges. A point within Band of the left
                // side is a corner if it is also near the top or bottom, otherwise it is the left
                // edge. For a 100 by 50 size with Band 4, the point (2, 48) has X < 4 and Y > 46,
                // so it is MouseSizeBottomLeft.
                if (e.X < Band)
                {
                    if (e.Y < Band)
                    {
                        return EnumMousePointPosition.MouseSizeTopLeft;
                    }
                    else
                    {
                        // -Band + size.Height is where the bottom strip begins, and the comparison
                        // is strict. With Height 50 and Band 4, a Y of 46 is still the left edge
                        // and 47 is the corner.
                        if (e.Y > -Band + size.Height)
                        {
                            return EnumMousePointPosition.MouseSizeBottomLeft;
                        }
                        else
                        {
                            return EnumMousePointPosition.MouseSizeLeft;
                        }
                    }
                }
                else
                {
                    // The right strip begins just past Width - Band: with Width 100 and Band 4, an
                    // X of 97 or more counts as right. When the item is narrower than twice Band
                    // the strips overlap, and the left test wins because it comes first.
                    if (e.X > -Band + size.Width)
                    {
                        if (e.Y < Band)
                        {
                            return EnumMousePointPosition.MouseSizeTopRight;
                        }
                        else
                        {
                            if (e.Y > -Band + size.Height)
                            {
                                return EnumMousePointPosition.MouseSizeBottomRight;
                            }
                            else
                            {
                                return EnumMousePointPosition.MouseSizeRight;
                            }
                        }
                    }
                    else
                    {
                        // In the middle column only the top and bottom strips matter, giving a
                        // plain edge zone.
                        if (e.Y < Band)
                        {
                            return EnumMousePointPosition.MouseSizeTop;
                        }
                        else
                        {
                            if (e.Y > -Band + size.Height)
                            {
                                return EnumMousePointPosition.MouseSizeBottom;
                            }
                            else
                            {
                                // Only a point outside all four strips is a drag. In the 100 by 50
                                // example with Band 4, that is X from 4 to 96 and Y from 4 to 46.
                                return EnumMousePointPosition.MouseDrag;
                            }
                        }
                    }
                }
            }
            else
            {
                return EnumMousePointPosition.MouseSizeNone;
            }


        }
    }
}
