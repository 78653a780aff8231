/*
 * Resets the editor to an empty project through static state on MainForm and ProBase: it empties
 * the six solution-explorer tree nodes, zeroes the current panorama fields, drops background
 * images and restores default control sizes. Each tracking list holds control indices as strings;
 * every listed control in the matching MainForm array is hidden before its list is cleared.
 */
namespace DockSample 
{
	using System.Drawing;
	using System.Management;
	using System.Web;
	using System.Windows.Forms;
	
	public abstract partial class ProBase {
		public static void ResetProject() {
			MainForm.m_solutionExplorer.treeNode1.Nodes.Clear();
			MainForm.m_solutionExplorer.treeNode2.Nodes.Clear();
			MainForm.m_solutionExplorer.treeNode3.Nodes.Clear();
			MainForm.m_solutionExplorer.treeNode4.Nodes.Clear();
			MainForm.m_solutionExplorer.treeNode5.Nodes.Clear();
			MainForm.m_solutionExplorer.treeNode6.Nodes.Clear();
			// Along with the emptied tree nodes, the panorama counter goes back to 0 and both Add
			// menus become visible again.
			MainForm.m_solutionExplorer.NextPanoIndex=0;
			MainForm.m_solutionExplorer.MenuAdd.Visible=true;
			MainForm.m_solutionExplorer.MenuAddCube.Visible=true;
			CurPanoType=0;
			CurPanoIndex=0;
			CurPano="";
			MainForm.ProPano.图片名称="";
			MainForm.dummyDoc1.panel2.BackgroundImage=null;
			MainForm.dummyDoc2.panel2.BackgroundImage=null;
			// PPanel slots can be null, so only existing panels are hidden.
			for(int i=0; i<6; i++) {
				if(MainForm.PPanel[i]!=null) MainForm.PPanel[i].Visible=false;
			}
			
			// Restores default sizes: 643x596 for the dummyDoc panel and 222x214 for picView, with
			// ProFrame1's width and height set to the same 222x214.
			MainForm.dummyDoc.panel2.Size=new Size(643,596);
			MainForm.dummyDoc.panel2.BackgroundImage=null;
			MainForm.ProMovie.背景图片="";
			MainForm.ProFrame1.宽=222;
			MainForm.ProFrame1.高=214;
			MainForm.picView.Location=new Point(0,0);
			MainForm.picView.Size=new Size(222,214);
			// Recentres picView1 inside picView after the resize. Centring before the resize
			// would use the old size.
			MainForm.picView1.Location=new Point((MainForm.picView.Width-MainForm.picView1.Width)/2, (MainForm.picView.Height-MainForm.picView1.Height)/2);
			// The map, thumbnail and sound controls are each hidden and their status fields set
			// back to 0.
			MainForm.PicMap.Visible=false;
			MapStatus=0;
			MainForm.ctrThum.Visible=false;
			ThumStatus=0;
			PanoImages.Clear();
			MapImages.Clear();
			ThumImages.Clear();
			
			MainForm.Sound.Visible=false;
			SoundStatus=0;
			// For example, an entry "3" hides MainForm.Ulabel[3]. Hiding has to run before Clear,
			// since the list is the only record of which controls are shown.
			for(int i=0; i<Ulabels.Count; i++) {
				MainForm.Ulabel[int.Parse(Ulabels[i])].Visible=false;
			}
			Ulabels.Clear();
			for(int i=0; i<PicImages.Count; i++) {
				MainForm.Pic[int.Parse(PicImages[i])].Visible=false;
			}
			PicImages.Clear();
			for(int i=0; i<RTextBox.Count; i++) {
				MainForm.RTextBox[int.Parse(RTextBox[i])].Visible=false;
			}
			RTextBox.Clear();
			for(int i=0; i<BButton.Count; i++) {
				MainForm.BButton[int.Parse(BButton[i])].Visible=false;
			}
			BButton.Clear();
			for(int i=0; i<HotspotImages.Count; i++) {
				MainForm.PHotspot[int.Parse(HotspotImages[i])].Visible=false;
			}
			HotspotImages.Clear();
			for(int i=0; i<RDirectImages.Count; i++) {
				MainForm.PDirect[int.Parse(RDirectImages[i])].Visible=false;
			}
			RDirectImages.Clear();
			for(int i=0; i<VideoFiles.Count; i++) {
				MainForm.Video[int.Parse(VideoFiles[i])].Visible=false;
			}
			VideoFiles.Clear();
			for(int i=0; i<SwfFiles.Count; i++) {
				MainForm.Swf[int.Parse(SwfFiles[i])].Visible=false;
			}
			SwfFiles.Clear();
			for(int i=0; i<ShiPingQiangImages.Count; i++) {
				MainForm.ShiPingQiang[int.Parse(ShiPingQiangImages[i])].Visible=false;
			}
			ShiPingQiangImages.Clear();
			// The last list follows the same hide-then-clear pattern as the others.
			for(int i=0; i<PicWallImages.Count; i++) {
				MainForm.PicWall[int.Parse(PicWallImages[i])].Visible=false;
			}
			PicWallImages.Clear();
		}
	}
}
