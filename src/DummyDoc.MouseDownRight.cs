/*
 * Handles mouse presses on the right-facing panel of this document. When a placement tool is armed
 * in ProBase.intCursor, it builds a new PictureBox at the click point inside MainForm.PPanel[1].
 * It then registers that box in shared MainForm arrays, in a solution-explorer tree node and in a
 * matching property object, and disarms the tool. Each placement uses one MainForm counter as the
 * array index and as the name suffix, and bumps that counter last, so all these pieces share one
 * number. Afterwards the sender's name prefix picks the property object shown in the property
 * window.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using WeifenLuo.WinFormsUI.Docking;
using Microsoft.Win32;
using AxShockwaveFlashObjects;

namespace DockSample
{
    public partial class DummyDoc : DockContent
	{

		/// <summary>
		/// Runs for presses on the panel or on controls wired to it; sender is the control that was
		/// pressed, not necessarily the panel.
		/// </summary>
		public  void MouseDownRight(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			
			// Activating first makes this document the active one before any shared MainForm state
			// is changed.
			this.Activate();
			
			
			// Both p and p1 are set to the press point in the sender's client coordinates.
			p.X=e.X;
			p.Y=e.Y;
			p1.X=e.X;
			p1.Y=e.Y;
			Control ctrl=sender as Control;
			
			
			// Defaults the selection to the pressed control; a placement branch below replaces it
			// with the newly created box.
			m_seletedCtrl=ctrl;
			
			
			// Mode 7 places a new PHotspot box. Each placement branch resets intCursor to 0, so at
			// most one of the four mode checks can run per press.
			if(ProBase.intCursor==7)
			{
				MainForm.PHotspot[MainForm.HotID]=new PictureBox();
				MainForm.PHotspot[MainForm.HotID].Location=new Point(e.X,e.Y);
				// The visible box is 24x24, but the property object below records 宽 and 高 as 16,
				// and the angle math uses those 16s.
				MainForm.PHotspot[MainForm.HotID].Size=new Size(24,24);
				MainForm.PHotspot[MainForm.HotID].BackColor=Color.Transparent;
				MainForm.PHotspot[MainForm.HotID].Name="PHotspot"+MainForm.HotID.ToString();
				MainForm.PHotspot[MainForm.HotID].Image=global::DockSample.Properties.Resources.hotspot4_21;
				MainForm.PHotspot[MainForm.HotID].SizeMode=PictureBoxSizeMode.StretchImage;
				MainForm.PHotspot[MainForm.HotID].BorderStyle=BorderStyle.FixedSingle;
				
				// The box is added to PPanel[1], so e.X/e.Y serve directly as its location within
				// that panel.
				MainForm.PPanel[1].Controls.Add(MainForm.PHotspot[MainForm.HotID]);
				
				m_seletedCtrl=MainForm.PHotspot[MainForm.HotID];
				MainForm.PHotspot[MainForm.HotID].BringToFront();
				// The ID is recorded as a string in the shared list, alongside the array slot it
				// indexes.
				ProBase.HotspotImages.Add(MainForm.HotID.ToString());
				
				// Routes the new box's mouse and key events to this document's handlers, as for
				// the other placed types.
				MainForm.PHotspot[MainForm.HotID].MouseDown  += new MouseEventHandler(MyMouseDown);
				MainForm.PHotspot[MainForm.HotID].MouseLeave+= new EventHandler(MyMouseLeave);
				MainForm.PHotspot[MainForm.HotID].MouseMove+= new MouseEventHandler(MyMouseMove);
                MainForm.PHotspot[MainForm.HotID].KeyDown += new KeyEventHandler(DummyDoc_KeyDown);
				// The tree node's Name equals the control's Name, which pairs the tree entry with
				// the box on the panel.
				TreeNode node1=new TreeNode();
				node1.ImageIndex=10;
				node1.SelectedImageIndex=10;
				node1.Name="PHotspot"+MainForm.HotID.ToString();
				node1.Text="热点"+MainForm.HotID.ToString();
				MainForm.m_solutionExplorer.treeNode4.Nodes.Add(node1);
				MainForm.m_solutionExplorer.treeNode4.ExpandAll();
				// Two property objects are filled per hotspot: ProHotspot holds pixel position and
				// size, and ProHotspot1 holds the panel index, direction and angles.
				MainForm.ProHotspot[MainForm.HotID]=new ProHotspot();
				MainForm.ProHotspot1[MainForm.HotID]=new ProHotspot1();
				MainForm.ProHotspot[MainForm.HotID].名称="热点"+MainForm.HotID.ToString();
				MainForm.ProHotspot[MainForm.HotID].X轴=e.X;
				MainForm.ProHotspot[MainForm.HotID].Y轴=e.Y;
				MainForm.ProHotspot[MainForm.HotID].宽=16;
				MainForm.ProHotspot[MainForm.HotID].高=16;
				MainForm.ProHotspot[MainForm.HotID].所在全景图=ProBase.CurPano;
				MainForm.ProHotspot1[MainForm.HotID].PanoIndex=ProBase.CurPanoIndex;
				MainForm.ProHotspot1[MainForm.HotID].PanoDirect="Right";
				double y=0;
				// Maps the hotspot centre (e.X + 宽/2) across the panel width onto 45..135.
				// Example: Width 900, e.X 442 gives (442+8)*90/900 = 45, so x = 90.
				double x=45+((double)e.X+MainForm.ProHotspot[MainForm.HotID].宽/2)*90/MainForm.PPanel[1].Width;
				// Vertical angle from the centre's distance to mid-height, scaled so the top edge
				// is -45 and the bottom edge is +45. Height/2 is integer division on the int
				// Height. Example: Height 600, e.Y 142 gives centre 150 and y = -(300-150)*45/300
				// = -22.5.
				if((double)e.Y+MainForm.ProHotspot[MainForm.HotID].高/2<MainForm.PPanel[1].Height/2)
				{
					y=-(MainForm.PPanel[1].Height/2-((double)e.Y+MainForm.ProHotspot[MainForm.HotID].高/2))*45/(MainForm.PPanel[1].Height/2);
				}
				else
				{
					// A centre exactly at mid-height falls through to y = 0.
					if((double)e.Y+MainForm.ProHotspot[MainForm.HotID].高/2>MainForm.PPanel[1].Height/2)
						y=(((double)e.Y+MainForm.ProHotspot[MainForm.HotID].高/2)-MainForm.PPanel[1].Height/2)*45/(MainForm.PPanel[1].Height/2);
					else
						y=0;
				}
				
				MainForm.ProHotspot1[MainForm.HotID].X=x;
				MainForm.ProHotspot1[MainForm.HotID].Y=y;
				// Restores the default cursors and the toolbox button colour. Clearing intCursor
				// disarms the tool, so the next press selects instead of placing again.
				this.Cursor=Cursors.Default;
				MainForm.m_toolbox.Cursor=Cursors.Default;
				MainForm.m_toolbox.bthot.BackColor=Color.Black;
				ProBase.intCursor=0;
				ProBase.CurCtrl="PHotspot"+MainForm.HotID.ToString();
				
				// CtrlProperty runs while HotID still names the new box; the increment must stay
				// after every use of HotID in this block.
				CtrlProperty(MainForm.PHotspot[MainForm.HotID]);
				
				MainForm.HotID++;
			}
			//增加标签
			if(ProBase.intCursor==8)
			{
				// Mode 8 places a Ulabel box, following the same pattern as the hotspot with its
				// own LabID counter and tree node.
				MainForm.Ulabel[MainForm.LabID]=new PictureBox();
				MainForm.Ulabel[MainForm.LabID].Location =new Point(e.X,e.Y);
				MainForm.Ulabel[MainForm.LabID].Image =global::DockSample.Properties.Resources._37;
			   MainForm.Ulabel[MainForm.LabID].Size =new Size(28,28);
				MainForm.Ulabel[MainForm.LabID].BackColor=Color.Transparent;
				MainForm.Ulabel[MainForm.LabID].Name="Ulabel"+MainForm.LabID.ToString();
                MainForm.Ulabel[MainForm.LabID].KeyDown += new KeyEventHandler(DummyDoc_KeyDown);
				ProBase.Ulabels.Add(MainForm.LabID.ToString());
				
				MainForm.PPanel[1].Controls.Add(MainForm.Ulabel[MainForm.LabID]);
				
				m_seletedCtrl=MainForm.Ulabel[MainForm.LabID];
				MainForm.Ulabel[MainForm.LabID].MouseDown  += new MouseEventHandler(MyMouseDown);
				MainForm.Ulabel[MainForm.LabID].MouseLeave+= new EventHandler(MyMouseLeave);
				MainForm.Ulabel[MainForm.LabID].MouseMove+= new MouseEventHandler(MyMouseMove);
				MainForm.Ulabel[MainForm.LabID].BorderStyle=BorderStyle.FixedSingle;
				MainForm.Ulabel[MainForm.LabID].BringToFront();
				TreeNode node1=new TreeNode();
				node1.ImageIndex=16;
				node1.SelectedImageIndex=16;
				node1.Name="Ulabel"+MainForm.LabID.ToString();
				node1.Text="标签"+MainForm.LabID.ToString();
				MainForm.m_solutionExplorer.treeNode6.Nodes.Add(node1);
				MainForm.m_solutionExplorer.treeNode6.ExpandAll();
				MainForm.ProLabel[MainForm.LabID]=new ProLabel();
				MainForm.ProLabel[MainForm.LabID].名称="标签"+MainForm.LabID.ToString();
				
				MainForm.ProLabel[MainForm.LabID].X轴=e.X;
				MainForm.ProLabel[MainForm.LabID].Y轴=e.Y;
				// Unlike the hotspot, the label's 所在全景图 stores the text "Right - " prefixed to the
				// current pano name.
				MainForm.ProLabel[MainForm.LabID].所在全景图="Right - "+ProBase.CurPano;
				MainForm.ProLabel[MainForm.LabID].PanoDirect="Right";
				MainForm.ProLabel[MainForm.LabID].全景图顺序=ProBase.CurPanoIndex;
				double y=0;
				// 14 is half of the 28-pixel label size, so the angles are taken at the label's
				// centre. The mapping is the same as the hotspot: example Width 900, e.X 436 gives
				// x = 45 + 450*90/900 = 90.
				double x=45+((double)e.X+14)*90/MainForm.PPanel[1].Width;
				if((double)e.Y+14<MainForm.PPanel[1].Height/2)
				{
					y=-(MainForm.PPanel[1].Height/2-((double)e.Y+14))*45/(MainForm.PPanel[1].Height/2);
				}
				else
				{
					if((double)e.Y+14>MainForm.PPanel[1].Height/2)
						y=(((double)e.Y+14)-MainForm.PPanel[1].Height/2)*45/(MainForm.PPanel[1].Height/2);
					else
						y=0;
				}
				
				// Angles go straight onto ProLabel; labels have no second property object.
				MainForm.ProLabel[MainForm.LabID].X=x;
				MainForm.ProLabel[MainForm.LabID].Y=y;
				this.Cursor=Cursors.Default;
				MainForm.m_toolbox.Cursor=Cursors.Default;
				MainForm.m_toolbox.btLabel.BackColor=Color.Black;
				ProBase.intCursor=0;
				ProBase.CurCtrl="Ulabel"+MainForm.LabID.ToString();
				CtrlProperty(MainForm.Ulabel[MainForm.LabID]);
				// LabID is advanced last for the same reason as HotID.
				MainForm.LabID++;
			}
			if(ProBase.intCursor==13)
			{
				// Mode 13 places a 124x124 ShiPingQiang box; CenterImage leaves the image unscaled
				// in the middle of the box.
				MainForm.ShiPingQiang[MainForm.QiangID]=new PictureBox();
				MainForm.ShiPingQiang[MainForm.QiangID].Location=new Point(e.X,e.Y);
				MainForm.ShiPingQiang[MainForm.QiangID].Size=new Size(124,124);
				MainForm.ShiPingQiang[MainForm.QiangID].BackColor=Color.Transparent;
				MainForm.ShiPingQiang[MainForm.QiangID].Name="ShiPingQiang"+MainForm.QiangID.ToString();
				MainForm.ShiPingQiang[MainForm.QiangID].Image=global::DockSample.Properties.Resources._360;
				MainForm.ShiPingQiang[MainForm.QiangID].SizeMode=PictureBoxSizeMode.CenterImage;
				MainForm.ShiPingQiang[MainForm.QiangID].BorderStyle=BorderStyle.FixedSingle;
				
				MainForm.PPanel[1].Controls.Add(MainForm.ShiPingQiang[MainForm.QiangID]);
				
				m_seletedCtrl=MainForm.ShiPingQiang[MainForm.QiangID];
				MainForm.ShiPingQiang[MainForm.QiangID].BringToFront();
				ProBase.ShiPingQiangImages.Add(MainForm.QiangID.ToString());
				
				MainForm.ShiPingQiang[MainForm.QiangID].MouseDown  += new MouseEventHandler(MyMouseDown);
				MainForm.ShiPingQiang[MainForm.QiangID].MouseLeave+= new EventHandler(MyMouseLeave);
				MainForm.ShiPingQiang[MainForm.QiangID].MouseMove+= new MouseEventHandler(MyMouseMove);
                MainForm.ShiPingQiang[MainForm.QiangID].KeyDown += new KeyEventHandler(DummyDoc_KeyDown);
				// No tree node is created for this type in the shown code; only the array slot,
				// the shared list and the property object are filled.
				MainForm.ProShiPingQiang[MainForm.QiangID]=new ProShiPingQiang();
				MainForm.ProShiPingQiang[MainForm.QiangID].名称="视频墙"+MainForm.QiangID.ToString();
				MainForm.ProShiPingQiang[MainForm.QiangID].X轴=e.X;
				MainForm.ProShiPingQiang[MainForm.QiangID].Y轴=e.Y;
				MainForm.ProShiPingQiang[MainForm.QiangID].宽=124;
				MainForm.ProShiPingQiang[MainForm.QiangID].高=124;
				MainForm.ProShiPingQiang[MainForm.QiangID].所在全景图=ProBase.CurPano;
				MainForm.ProShiPingQiang[MainForm.QiangID].所属全景图=ProBase.CurPanoIndex;
				MainForm.ProShiPingQiang[MainForm.QiangID].全景图方向="Right";
				// X and Y hold the 124-pixel size as a fraction of the panel. Example: Width 800
				// gives 124/800 = 0.155.
				MainForm.ProShiPingQiang[MainForm.QiangID].X=124d/MainForm.PPanel[1].Width;
				MainForm.ProShiPingQiang[MainForm.QiangID].Y=124d/MainForm.PPanel[1].Height;
				// X1 and Y1 hold the top-left position as a fraction of the panel. The casts force
				// floating division: X轴 200 on Width 800 gives 0.25 rather than 0.
				MainForm.ProShiPingQiang[MainForm.QiangID].X1=(double)MainForm.ProShiPingQiang[MainForm.QiangID].X轴/MainForm.PPanel[1].Width;
				MainForm.ProShiPingQiang[MainForm.QiangID].Y1=(double)MainForm.ProShiPingQiang[MainForm.QiangID].Y轴/MainForm.PPanel[1].Height;
						this.Cursor=Cursors.Default;
						MainForm.m_toolbox.Cursor=Cursors.Default;
						MainForm.m_toolbox.btShiPingQiang.BackColor=Color.Black;
						// Disarms the tool and marks the new box as current before CtrlProperty
						// and the counter increment.
						ProBase.intCursor=0;
						ProBase.CurCtrl="ShiPingQiang"+MainForm.QiangID.ToString();
					
					CtrlProperty(MainForm.ShiPingQiang[MainForm.QiangID]);
					
					MainForm.QiangID++;
			}
			if(ProBase.intCursor==14)
			{
				// Mode 14 places a PicWall box, using the same size, fraction fields and order of
				// steps as ShiPingQiang, with its own PicWallID counter.
				MainForm.PicWall[MainForm.PicWallID]=new PictureBox();
				MainForm.PicWall[MainForm.PicWallID].Location=new Point(e.X,e.Y);
				MainForm.PicWall[MainForm.PicWallID].Size=new Size(124,124);
				MainForm.PicWall[MainForm.PicWallID].BackColor=Color.Transparent;
				MainForm.PicWall[MainForm.PicWallID].Name="PicWall"+MainForm.PicWallID.ToString();
				MainForm.PicWall[MainForm.PicWallID].Image=global::DockSample.Properties.Resources.mlh750120a_0912186;
				MainForm.PicWall[MainForm.PicWallID].SizeMode=PictureBoxSizeMode.CenterImage;
				MainForm.PicWall[MainForm.PicWallID].BorderStyle=BorderStyle.FixedSingle;
				
				MainForm.PPanel[1].Controls.Add(MainForm.PicWall[MainForm.PicWallID]);
				m_seletedCtrl=MainForm.PicWall[MainForm.PicWallID];
				MainForm.PicWall[MainForm.PicWallID].BringToFront();
				ProBase.PicWallImages.Add(MainForm.PicWallID.ToString());
				
				MainForm.PicWall[MainForm.PicWallID].MouseDown  += new MouseEventHandler(MyMouseDown);
				MainForm.PicWall[MainForm.PicWallID].MouseLeave+= new EventHandler(MyMouseLeave);
				MainForm.PicWall[MainForm.PicWallID].MouseMove+= new MouseEventHandler(MyMouseMove);
                MainForm.PicWall[MainForm.PicWallID].KeyDown += new KeyEventHandler(DummyDoc_KeyDown);
				MainForm.ProPicWall[MainForm.PicWallID]=new ProPicWall();
				MainForm.ProPicWall[MainForm.PicWallID].名称="墙壁画"+MainForm.PicWallID.ToString();
				MainForm.ProPicWall[MainForm.PicWallID].X轴=e.X;
				MainForm.ProPicWall[MainForm.PicWallID].Y轴=e.Y;
				MainForm.ProPicWall[MainForm.PicWallID].宽=124;
				MainForm.ProPicWall[MainForm.PicWallID].高=124;
				MainForm.ProPicWall[MainForm.PicWallID].所在全景图=ProBase.CurPano;
				MainForm.ProPicWall[MainForm.PicWallID].所属全景图=ProBase.CurPanoIndex;
				MainForm.ProPicWall[MainForm.PicWallID].全景图方向="Right";
				// Same size and position fractions as the ShiPingQiang branch, computed against
				// PPanel[1].
				MainForm.ProPicWall[MainForm.PicWallID].X=124d/MainForm.PPanel[1].Width;
				MainForm.ProPicWall[MainForm.PicWallID].Y=124d/MainForm.PPanel[1].Height;
				MainForm.ProPicWall[MainForm.PicWallID].X1=(double)MainForm.ProPicWall[MainForm.PicWallID].X轴/MainForm.PPanel[1].Width;
				MainForm.ProPicWall[MainForm.PicWallID].Y1=(double)MainForm.ProPicWall[MainForm.PicWallID].Y轴/MainForm.PPanel[1].Height;

						this.Cursor=Cursors.Default;
						MainForm.m_toolbox.Cursor=Cursors.Default;
						MainForm.m_toolbox.btPicWall.BackColor=Color.Black;
						ProBase.intCursor=0;
						ProBase.CurCtrl="PicWall"+MainForm.PicWallID.ToString();
					
					CtrlProperty(MainForm.PicWall[MainForm.PicWallID]);
					
					// PicWallID is advanced only after CtrlProperty has used it.
					MainForm.PicWallID++;
			}
			// Selection by name prefix: IndexOf == 0 means the name starts with the prefix. This
			// tests the pressed sender, not a box created above, so a placement press on the empty
			// panel matches none of these branches.
			if(ctrl.Name.IndexOf("PHotspot")==0)
			{
					// The index is whatever remains after removing the prefix. Example:
					// "PHotspot3" gives 3, which must be a filled slot in ProHotspot.
					int n=int.Parse(ctrl.Name.Replace("PHotspot",""));
					ProBase.CurCtrl=ctrl.Name;
					// Shows the pixel-based ProHotspot object, not ProHotspot1, in the property
					// window.
					MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProHotspot[n]);
				
			}
			else if(ctrl.Name.IndexOf("Ulabel")==0)
			{
					// Same parsing for labels: "Ulabel12" gives index 12 into ProLabel.
					int n=int.Parse(ctrl.Name.Replace("Ulabel",""));
					ProBase.CurCtrl=ctrl.Name;
					MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProLabel[n]);
			}
			else if(ctrl.Name.IndexOf("ShiPingQiang")==0)
			{
					// Same parsing for ShiPingQiang names, selecting the matching ProShiPingQiang
					// entry.
					int n=int.Parse(ctrl.Name.Replace("ShiPingQiang",""));
					ProBase.CurCtrl=ctrl.Name;
					MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProShiPingQiang[n]);
			
			}
			
		}
	}
}
