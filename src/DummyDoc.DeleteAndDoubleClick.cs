using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace DockSample
{
    public partial class DummyDoc : DockContent
    {
        /// <summary>
        /// 删除选中的控件：从画布、ProBase 列表和项目树中移除。声音、地图、缩略图只隐藏并复位状态，
        /// 以便工具箱可以再次放置。m_seletedCtrl 保留，剪切后仍可粘贴。
        /// </summary>
        public void Delete()
        {
            // Any exception, a null m_seletedCtrl included, ends the method without a message;
            // steps already taken stay done.
            try
            {
                string name = m_seletedCtrl.Name;
                if (name == "Sound")
                {
                    MainForm.Sound.Visible = false;
                    ProBase.SoundStatus = 0;
                }
                else if (name == "PicMap")
                {
                    MainForm.PicMap.Visible = false;
                    ProBase.MapStatus = 0;
                }
                else if (name == "ctrThum" || name.IndexOf("ctrThumImage") == 0)
                {
                    MainForm.ctrThum.Visible = false;
                    ProBase.ThumStatus = 0;
                }
                else if (name != "picView" && name != "panel2")
                {
                    // prefix[i] and lists[i] are paired by position, so both arrays must keep the
                    // same order.
                    string[] prefix = { "PicT", "FlashF", "Video", "PDirect", "PHotspot", "ShiPingQiang", "PicWall", "RTextBox", "Ulabel", "BButton" };
                    List<string>[] lists = { ProBase.PicImages, ProBase.SwfFiles, ProBase.VideoFiles, ProBase.RDirectImages, ProBase.HotspotImages, ProBase.ShiPingQiangImages, ProBase.PicWallImages, ProBase.RTextBox, ProBase.Ulabels, ProBase.BButton };
                    for (int i = 0; i < prefix.Length; i++)
                    {
                        if (name.IndexOf(prefix[i]) == 0)
                        {
                            // The lists hold the name's index part as a string, so PicT3 removes
                            // "3". A missing entry is ignored, and the control is still removed.
                            lists[i].Remove(name.Replace(prefix[i], ""));
                            m_seletedCtrl.Parent.Controls.Remove(m_seletedCtrl);
                            // RemoveByKey does nothing when no node has the key, so all three tree
                            // nodes are tried.
                            MainForm.m_solutionExplorer.treeNode4.Nodes.RemoveByKey(name);
                            MainForm.m_solutionExplorer.treeNode5.Nodes.RemoveByKey(name);
                            MainForm.m_solutionExplorer.treeNode6.Nodes.RemoveByKey(name);
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 激活文档并让它得到焦点，方向键（DummyDoc_PreviewKeyDown）和 Delete 键才会到这里。
        /// DockPanelSuite 在 Windows 下激活时就给焦点，在 Mono 下不给（DockContentHandler.Activate）。
        /// </summary>
        public new void Activate()
        {
            base.Activate();
            if (!ContainsFocus)
            {
                Focus();
            }
        }

        private void menuItemDelete_Click(object sender, EventArgs e)
        {
            Delete();
        }

        //正在选中的文字框里打字时，Delete 键删的是字，不是文字框；选中别的元素时焦点可能仍留在文字框里
        private void DummyDoc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && !(ActiveControl is TextBoxBase && ActiveControl == m_seletedCtrl))
            {
                Delete();
                e.SuppressKeyPress = true;
            }
        }

        //右键菜单：设计器建好的菜单项在弹出时加入
        private void contextMenu_Popup(object sender, EventArgs e)
        {
            if (contextMenu.MenuItems.Count == 0)
            {
                contextMenu.MenuItems.AddRange(new MenuItem[] { menuItemUndo1, menuItemRedo1, menuItem11, menuItemCut1, menuItemCopy1, menuItemPaste1, menuItemDelete1 });
            }
        }

        private void panel2_MouseHover(object sender, EventArgs e)
        {
            DummyDoc_MouseHover(sender, e);
        }

        //双击地图：转到地图视角设计
        private void PicMap_DoubleClick(object sender, EventArgs e)
        {
            MainForm.dummyDoc2.Activate();
            ProBase.CurCtrl = "PicMap";
            MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProMap);
        }

        //双击缩略图：载入各全景图的图片（立方体取前面）作缩略图，ThumImages 每项为 "图片|全景图序号"
        private void ctrThum_DoubleClick(object sender, EventArgs e)
        {
            ProBase.ThumImages.Clear();
            for (int i = 0; i < ProBase.PanoImages.Count; i++)
            {
                int bar = ProBase.PanoImages[i].IndexOf("|");
                // Without a bar, bar is -1 and the whole entry is the cube index: "a.jpg|2" gives
                // n = 2, while "5" takes ProCube[5].Front.
                int n = int.Parse(ProBase.PanoImages[i].Remove(0, bar + 1));
                string image = bar < 0 ? MainForm.ProCube[n].Front : ProBase.PanoImages[i].Substring(0, bar);
                ProBase.ThumImages.Add(image + "|" + n);
                // Boxes are created once per index; later double-clicks only replace Image, so
                // size and place keep the settings from creation.
                if (MainForm.ctrThumImage[i] == null)
                {
                    MainForm.ctrThumImage[i] = new PictureBox();
                    MainForm.ctrThumImage[i].Size = new System.Drawing.Size(MainForm.ProThum.图片宽度, MainForm.ProThum.图片高度);
                    MainForm.ctrThumImage[i].BorderStyle = BorderStyle.FixedSingle;
                    MainForm.ctrThumImage[i].Name = "ctrThumImage" + i.ToString();
                    MainForm.ctrThumImage[i].SizeMode = PictureBoxSizeMode.StretchImage;
                    MainForm.ctrThumImage[i].MouseDown += new MouseEventHandler(MyMouseDown);
                    MainForm.ctrThumImage[i].MouseLeave += new EventHandler(MyMouseLeave);
                    MainForm.ctrThumImage[i].MouseMove += new MouseEventHandler(MyThumMouseMove);
                    MainForm.ctrThumImage[i].DoubleClick += new EventHandler(ctrThum_DoubleClick);
                    int perRow = MainForm.ProThum.每行数量 > 0 ? MainForm.ProThum.每行数量 : i + 1;//0 为单行
                    // With 每行数量 = 3, i = 4 lands in column 1, row 1. With 0, perRow = i + 1 keeps
                    // every image in row 0.
                    MainForm.ctrThumImage[i].Location = new System.Drawing.Point(i % perRow * MainForm.ProThum.图片宽度 + 1, i / perRow * MainForm.ProThum.图片高度 + 1);
                    MainForm.ctrThum.Controls.Add(MainForm.ctrThumImage[i]);
                    MainForm.thumImageID = i;
                }
                MainForm.ctrThumImage[i].Image = System.Drawing.Image.FromFile(image);
            }
            m_seletedCtrl = MainForm.ctrThum;
            CtrlProperty(MainForm.ctrThum);
        }

        private void PDirect_DoubleClick(object sender, EventArgs e)
        {
            m_seletedCtrl = (Control)sender;
            CtrlProperty(m_seletedCtrl);
        }
    }
}
