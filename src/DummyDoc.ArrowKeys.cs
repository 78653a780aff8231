/*
 * Nudges the selected canvas element by one pixel for each arrow key. The new coordinate goes
 * first into the element's property object and is then copied onto the matching on-screen control.
 * The handler branches on the direction key, then on the control's Name. Four single elements
 * match by exact name; the rest match by a name prefix followed by an index into pairs of MainForm
 * arrays. Each branch records the name in ProBase.CurCtrl and hands the property object back to
 * the property window so the panel shows the new value. Hotspots, and labels on spherical
 * panoramas only, also store their position as a fraction of panel2's size.
 */
using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace DockSample
{
	public partial class DummyDoc : DockContent
	{
		/// <summary>
		/// Moves the selected design-canvas element one pixel per arrow-key event and keeps its
		/// stored property object, the on-canvas control and the property panel in step.
		/// PreviewKeyDown is raised for arrow keys before the form could use them for focus
		/// navigation; they are marked as input keys, so the focus stays here. m_seletedCtrl must be
		/// non-null whenever an arrow key arrives, because every branch reads its Name. Keys other
		/// than the four arrows, and names that match no branch, change nothing. No bounds are
		/// applied, so repeated presses can take a coordinate below zero or past the canvas edge.
		/// </summary>
		private void DummyDoc_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
		{
            // Index into the MainForm arrays, parsed from the digits after a type prefix. For
            // example, "PicT3" gives 3, which selects both ProPic[3] and Pic[3].
            int i;
            // Scratch value for a position scaled by the canvas size. It holds an X fraction for
            // Left and Right and a Y fraction for Up and Down.
            double xx;
            // The flag is set before the lock test below returns. So arrow keys are claimed as
            // input even when the selected element is locked and does not move.
            e.IsInputKey = e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down;
            // A locked element (锁) stays where it is, as it does under the mouse.
            if (CtrlLock(m_seletedCtrl))
            {
                return;
            }
            // KeyCode carries no modifier bits, so Shift+Left or Ctrl+Left also lands here and
            // moves by exactly one pixel. Left subtracts one from X轴, and every branch in this
            // block changes only the horizontal axis.
            if (e.KeyCode == Keys.Left)
            {
                // The exact-name tests come first. These four elements are single objects rather
                // than array entries, so no index is parsed for them.
                if (m_seletedCtrl.Name == "picView")
                {
                    // The stored coordinate changes first and the control's Left is then copied
                    // from it. The two therefore agree after every press, and the control's own
                    // position is never read.
                    MainForm.ProFrame1.X轴 = MainForm.ProFrame1.X轴 - 1;
                    MainForm.picView.Left = MainForm.ProFrame1.X轴;
                    // The literal assigned here equals m_seletedCtrl.Name, because that name is
                    // what matched.
                    ProBase.CurCtrl = "picView";
                    // Passing the object again makes the property panel show the changed X轴.
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProFrame1);
                }
                else if (m_seletedCtrl.Name == "Sound")
                {
                    // The Sound control and ProSound form a single pair, handled exactly like
                    // picView.
                    MainForm.ProSound.X轴 = MainForm.ProSound.X轴 - 1;
                    MainForm.Sound.Left = MainForm.ProSound.X轴;
                    ProBase.CurCtrl = "Sound";
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProSound);
                }
                else if (m_seletedCtrl.Name == "PicMap")
                {
                    // PicMap pairs with ProMap. Its name does not begin with any of the prefixes
                    // tested below, so the exact match is the only branch it can reach.
                    MainForm.ProMap.X轴 = MainForm.ProMap.X轴 - 1;
                    MainForm.PicMap.Left = MainForm.ProMap.X轴;
                    ProBase.CurCtrl = "PicMap";
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProMap);
                }
                else if (m_seletedCtrl.Name == "ctrThum")
                {
                    // ctrThum pairs with ProThum; same order: property first, control second.
                    MainForm.ProThum.X轴 = MainForm.ProThum.X轴 - 1;
                    MainForm.ctrThum.Left = MainForm.ProThum.X轴;
                    ProBase.CurCtrl = "ctrThum";
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProThum);
                }
                else if (m_seletedCtrl.Name.IndexOf("PicT") == 0)
                {
                    // The same i indexes the property array and the control array. Entry i in
                    // ProPic and entry i in Pic must therefore describe the same element, or the
                    // wrong control moves.
                    i = int.Parse(m_seletedCtrl.Name.Replace("PicT", ""));
                    MainForm.ProPic[i].X轴 = MainForm.ProPic[i].X轴 - 1;
                    MainForm.Pic[i].Left = MainForm.ProPic[i].X轴;
                    // Unlike the four fixed elements, CurCtrl here keeps the full indexed name,
                    // e.g. "PicT3".
                    ProBase.CurCtrl = m_seletedCtrl.Name;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProPic[i]);
                }
                else if (m_seletedCtrl.Name.IndexOf("FlashF") == 0)
                {
                    // Names starting with FlashF index ProSwf and Swf; the prefix and the array
                    // names differ.
                    i = int.Parse(m_seletedCtrl.Name.Replace("FlashF", ""));
                    MainForm.ProSwf[i].X轴 = MainForm.ProSwf[i].X轴 - 1;
                    MainForm.Swf[i].Left = MainForm.ProSwf[i].X轴;
                    ProBase.CurCtrl = m_seletedCtrl.Name;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProSwf[i]);
                }
                else if (m_seletedCtrl.Name.IndexOf("Video") == 0)
                {
                    // Names starting with Video index ProVideo and Video.
                    i = int.Parse(m_seletedCtrl.Name.Replace("Video", ""));
                    MainForm.ProVideo[i].X轴 = MainForm.ProVideo[i].X轴 - 1;
                    MainForm.Video[i].Left = MainForm.ProVideo[i].X轴;
                    ProBase.CurCtrl = m_seletedCtrl.Name;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProVideo[i]);
                }
                else if (m_seletedCtrl.Name.IndexOf("PDirect") == 0)
                {
                    // PDirect names index ProDirect for the stored values and PDirect for the
                    // controls.
                    i = int.Parse(m_seletedCtrl.Name.Replace("PDirect", ""));
                    MainForm.ProDirect[i].X轴 = MainForm.ProDirect[i].X轴 - 1;
                    MainForm.PDirect[i].Left = MainForm.ProDirect[i].X轴;
                    ProBase.CurCtrl = m_seletedCtrl.Name;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProDirect[i]);
                }
                else if (m_seletedCtrl.Name.IndexOf("PHotspot") == 0)
                {
                    // Hotspots keep two records per index: ProHotspot[i] holds the pixel box and
                    // ProHotspot1[i] a normalised position. Both are updated in this branch.
                    i = int.Parse(m_seletedCtrl.Name.Replace("PHotspot", ""));
                    MainForm.ProHotspot[i].X轴 = MainForm.ProHotspot[i].X轴 - 1;
                    MainForm.PHotspot[i].Left = MainForm.ProHotspot[i].X轴;
                    ProBase.CurCtrl = m_seletedCtrl.Name;
                    // The numerator is cast to double, so the result is a real fraction of the
                    // panel width. Example: X轴 goes from 200 to 199 with 宽 = 50 and panel2.Width =
                    // 1000, giving (199 + 25) / 1000 = 0.224. A zero-width panel gives an infinite
                    // or NaN value rather than an exception.
                    xx = ((double)MainForm.ProHotspot[i].X轴 + MainForm.ProHotspot[i].宽 / 2) / MainForm.dummyDoc1.panel2.Width;
                    // Written on every Left or Right press, whatever the panorama type; only X
                    // changes here.
                    MainForm.ProHotspot1[i].X = xx;
                    // For hotspots the panel is refreshed after both records change.
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProHotspot[i]);
                }
                else if (m_seletedCtrl.Name.IndexOf("RTextBox") == 0)
                {
                    // RTextBox names index ProText for values and RTextBox for controls.
                    i = int.Parse(m_seletedCtrl.Name.Replace("RTextBox", ""));
                    MainForm.ProText[i].X轴 = MainForm.ProText[i].X轴 - 1;
                    MainForm.RTextBox[i].Left = MainForm.ProText[i].X轴;
                    ProBase.CurCtrl = m_seletedCtrl.Name;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProText[i]);
                }
                else if (m_seletedCtrl.Name.IndexOf("Ulabel") == 0)
                {
                    // Ulabel names index ProLabel and Ulabel.
                    i = int.Parse(m_seletedCtrl.Name.Replace("Ulabel", ""));
                    MainForm.ProLabel[i].X轴 = MainForm.ProLabel[i].X轴 - 1;
                    MainForm.Ulabel[i].Left = MainForm.ProLabel[i].X轴;
                    ProBase.CurCtrl = m_seletedCtrl.Name;
                    // In the label branch the panel is handed the object before the fraction below
                    // is computed.
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProLabel[i]);
                    // Example: after the press X轴 = 386 and panel2.Width = 800, giving (386 + 14)
                    // / 800 = 0.5. The value is computed for every panorama type but stored only
                    // when the test below passes.
                    xx = ((double)MainForm.ProLabel[i].X轴 + 14) / MainForm.dummyDoc1.panel2.Width;
                    // On a spherical panorama the label's centre is kept as a fraction of the
                    // canvas, as MyMouseMove keeps it; cube faces keep their angles.
                    if (ProBase.CurPanoType == 0)
                    {
                        MainForm.ProLabel[i].X = xx;
                    }
                }
                else if (m_seletedCtrl.Name.IndexOf("BButton") == 0)
                {
                    // BButton names index ProButton and BButton.
                    i = int.Parse(m_seletedCtrl.Name.Replace("BButton", ""));
                    MainForm.ProButton[i].X轴 = MainForm.ProButton[i].X轴 - 1;
                    MainForm.BButton[i].Left = MainForm.ProButton[i].X轴;
                    ProBase.CurCtrl = m_seletedCtrl.Name;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProButton[i]);
                }
                else if (m_seletedCtrl.Name.IndexOf("ShiPingQiang") == 0)
                {
                    // ShiPingQiang names index arrays of the same name, with Pro added for the
                    // property array.
                    i = int.Parse(m_seletedCtrl.Name.Replace("ShiPingQiang", ""));
                    MainForm.ProShiPingQiang[i].X轴 = MainForm.ProShiPingQiang[i].X轴 - 1;
                    MainForm.ShiPingQiang[i].Left = MainForm.ProShiPingQiang[i].X轴;
                    ProBase.CurCtrl = m_seletedCtrl.Name;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProShiPingQiang[i]);
                }
                else if (m_seletedCtrl.Name.IndexOf("PicWall") == 0)
                {
                    // PicWall names index ProPicWall and PicWall. This is the last prefix tested,
                    // so an unmatched name leaves everything unchanged.
                    i = int.Parse(m_seletedCtrl.Name.Replace("PicWall", ""));
                    MainForm.ProPicWall[i].X轴 = MainForm.ProPicWall[i].X轴 - 1;
                    MainForm.PicWall[i].Left = MainForm.ProPicWall[i].X轴;
                    ProBase.CurCtrl = m_seletedCtrl.Name;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProPicWall[i]);
                }
            }
            else if (e.KeyCode == Keys.Right)
            {
                // Exact names are again matched before prefixes; see the Left block for the
                // reasons.
                if (m_seletedCtrl.Name == "picView")
                {
                    // Adds one to X轴, then copies it to Left, as in the Left block.
                    MainForm.ProFrame1.X轴 = MainForm.ProFrame1.X轴 + 1;
                    MainForm.picView.Left = MainForm.ProFrame1.X轴;
                    ProBase.CurCtrl = "picView";
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProFrame1);
                }
                else if (m_seletedCtrl.Name == "Sound")
                {
                    MainForm.ProSound.X轴 = MainForm.ProSound.X轴 + 1;
                    MainForm.Sound.Left = MainForm.ProSound.X轴;
                    ProBase.CurCtrl = "Sound";
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProSound);
                }
                else if (m_seletedCtrl.Name == "PicMap")
                {
                    MainForm.ProMap.X轴 = MainForm.ProMap.X轴 + 1;
                    MainForm.PicMap.Left = MainForm.ProMap.X轴;
                    ProBase.CurCtrl = "PicMap";
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProMap);
                }
                else if (m_seletedCtrl.Name == "ctrThum")
                {
                    MainForm.ProThum.X轴 = MainForm.ProThum.X轴 + 1;
                    MainForm.ctrThum.Left = MainForm.ProThum.X轴;
                    ProBase.CurCtrl = "ctrThum";
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProThum);
                }
                else if (m_seletedCtrl.Name.IndexOf("PicT") == 0)
                {
                    // Same parsing as in the Left block: "PicT12" gives 12, and a name without
                    // digits after the prefix throws.
                    i = int.Parse(m_seletedCtrl.Name.Replace("PicT", ""));
                    MainForm.ProPic[i].X轴 = MainForm.ProPic[i].X轴 + 1;
                    MainForm.Pic[i].Left = MainForm.ProPic[i].X轴;
                    ProBase.CurCtrl = m_seletedCtrl.Name;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProPic[i]);
                }
                else if (m_seletedCtrl.Name.IndexOf("FlashF") == 0)
                {
                    i = int.Parse(m_seletedCtrl.Name.Replace("FlashF", ""));
                    MainForm.ProSwf[i].X轴 = MainForm.ProSwf[i].X轴 + 1;
                    MainForm.Swf[i].Left = MainForm.ProSwf[i].X轴;
                    ProBase.CurCtrl = m_seletedCtrl.Name;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProSwf[i]);
                }
                else if (m_seletedCtrl.Name.IndexOf("Video") == 0)
                {
                    i = int.Parse(m_seletedCtrl.Name.Replace("Video", ""));
                    MainForm.ProVideo[i].X轴 = MainForm.ProVideo[i].X轴 + 1;
                    MainForm.Video[i].Left = MainForm.ProVideo[i].X轴;
                    ProBase.CurCtrl = m_seletedCtrl.Name;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProVideo[i]);
                }
                else if (m_seletedCtrl.Name.IndexOf("PDirect") == 0)
                {
                    i = int.Parse(m_seletedCtrl.Name.Replace("PDirect", ""));
                    MainForm.ProDirect[i].X轴 = MainForm.ProDirect[i].X轴 + 1;
                    MainForm.PDirect[i].Left = MainForm.ProDirect[i].X轴;
                    ProBase.CurCtrl = m_seletedCtrl.Name;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProDirect[i]);
                }
                else if (m_seletedCtrl.Name.IndexOf("PHotspot") == 0)
                {
                    // The digits after PHotspot select both ProHotspot[i] and ProHotspot1[i].
                    i = int.Parse(m_seletedCtrl.Name.Replace("PHotspot", ""));
                    MainForm.ProHotspot[i].X轴 = MainForm.ProHotspot[i].X轴 + 1;
                    MainForm.PHotspot[i].Left = MainForm.ProHotspot[i].X轴;
                    ProBase.CurCtrl = m_seletedCtrl.Name;
                    // Example: X轴 goes from 200 to 201 with 宽 = 50 and panel2.Width = 1000, giving
                    // (201 + 25) / 1000 = 0.226.
                    xx = ((double)MainForm.ProHotspot[i].X轴 + MainForm.ProHotspot[i].宽 / 2) / MainForm.dummyDoc1.panel2.Width;
                    // Only X is written, so the Y fraction keeps whatever the last vertical move
                    // stored.
                    MainForm.ProHotspot1[i].X = xx;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProHotspot[i]);
                }
                else if (m_seletedCtrl.Name.IndexOf("RTextBox") == 0)
                {
                    i = int.Parse(m_seletedCtrl.Name.Replace("RTextBox", ""));
                    MainForm.ProText[i].X轴 = MainForm.ProText[i].X轴 + 1;
                    MainForm.RTextBox[i].Left = MainForm.ProText[i].X轴;
                    ProBase.CurCtrl = m_seletedCtrl.Name;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProText[i]);
                }
                else if (m_seletedCtrl.Name.IndexOf("Ulabel") == 0)
                {
                    i = int.Parse(m_seletedCtrl.Name.Replace("Ulabel", ""));
                    MainForm.ProLabel[i].X轴 = MainForm.ProLabel[i].X轴 + 1;
                    MainForm.Ulabel[i].Left = MainForm.ProLabel[i].X轴;
                    ProBase.CurCtrl = m_seletedCtrl.Name;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProLabel[i]);
                    // Example: X轴 = 386 after the press with panel2.Width = 800 gives 0.5. Other
                    // panorama types leave ProLabel[i].X as it was.
                    xx = ((double)MainForm.ProLabel[i].X轴 + 14) / MainForm.dummyDoc1.panel2.Width;
                    if (ProBase.CurPanoType == 0)
                    {
                        MainForm.ProLabel[i].X = xx;
                    }
                }
                else if (m_seletedCtrl.Name.IndexOf("BButton") == 0)
                {
                    i = int.Parse(m_seletedCtrl.Name.Replace("BButton", ""));
                    MainForm.ProButton[i].X轴 = MainForm.ProButton[i].X轴 + 1;
                    MainForm.BButton[i].Left = MainForm.ProButton[i].X轴;
                    ProBase.CurCtrl = m_seletedCtrl.Name;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProButton[i]);
                }
                else if (m_seletedCtrl.Name.IndexOf("ShiPingQiang") == 0)
                {
                    i = int.Parse(m_seletedCtrl.Name.Replace("ShiPingQiang", ""));
                    MainForm.ProShiPingQiang[i].X轴 = MainForm.ProShiPingQiang[i].X轴 + 1;
                    MainForm.ShiPingQiang[i].Left = MainForm.ProShiPingQiang[i].X轴;
                    ProBase.CurCtrl = m_seletedCtrl.Name;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProShiPingQiang[i]);
                }
                else if (m_seletedCtrl.Name.IndexOf("PicWall") == 0)
                {
                    // PicWall, last prefix for Right; an unmatched name changes nothing.
                    i = int.Parse(m_seletedCtrl.Name.Replace("PicWall", ""));
                    MainForm.ProPicWall[i].X轴 = MainForm.ProPicWall[i].X轴 + 1;
                    MainForm.PicWall[i].Left = MainForm.ProPicWall[i].X轴;
                    ProBase.CurCtrl = m_seletedCtrl.Name;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProPicWall[i]);
                }
            }
            else if (e.KeyCode == Keys.Up)
            {
                // Fixed elements first, exactly as in the horizontal blocks.
                if (m_seletedCtrl.Name == "picView")
                {
                    // The Y coordinate changes first, then Top is copied from it.
                    MainForm.ProFrame1.Y轴 = MainForm.ProFrame1.Y轴 - 1;
                    MainForm.picView.Top = MainForm.ProFrame1.Y轴;
                    ProBase.CurCtrl = "picView";
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProFrame1);
                }
                else if (m_seletedCtrl.Name == "Sound")
                {
                    MainForm.ProSound.Y轴 = MainForm.ProSound.Y轴 - 1;
                    MainForm.Sound.Top = MainForm.ProSound.Y轴;
                    ProBase.CurCtrl = "Sound";
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProSound);
                }
                else if (m_seletedCtrl.Name == "PicMap")
                {
                    MainForm.ProMap.Y轴 = MainForm.ProMap.Y轴 - 1;
                    MainForm.PicMap.Top = MainForm.ProMap.Y轴;
                    ProBase.CurCtrl = "PicMap";
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProMap);
                }
                else if (m_seletedCtrl.Name == "ctrThum")
                {
                    MainForm.ProThum.Y轴 = MainForm.ProThum.Y轴 - 1;
                    MainForm.ctrThum.Top = MainForm.ProThum.Y轴;
                    ProBase.CurCtrl = "ctrThum";
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProThum);
                }
                else if (m_seletedCtrl.Name.IndexOf("PicT") == 0)
                {
                    // Same index parsing as the horizontal blocks.
                    i = int.Parse(m_seletedCtrl.Name.Replace("PicT", ""));
                    MainForm.ProPic[i].Y轴 = MainForm.ProPic[i].Y轴 - 1;
                    MainForm.Pic[i].Top = MainForm.ProPic[i].Y轴;
                    ProBase.CurCtrl = m_seletedCtrl.Name;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProPic[i]);
                }
                else if (m_seletedCtrl.Name.IndexOf("FlashF") == 0)
                {
                    i = int.Parse(m_seletedCtrl.Name.Replace("FlashF", ""));
                    MainForm.ProSwf[i].Y轴 = MainForm.ProSwf[i].Y轴 - 1;
                    MainForm.Swf[i].Top = MainForm.ProSwf[i].Y轴;
                    ProBase.CurCtrl = m_seletedCtrl.Name;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProSwf[i]);
                }
                else if (m_seletedCtrl.Name.IndexOf("Video") == 0)
                {
                    i = int.Parse(m_seletedCtrl.Name.Replace("Video", ""));
                    MainForm.ProVideo[i].Y轴 = MainForm.ProVideo[i].Y轴 - 1;
                    MainForm.Video[i].Top = MainForm.ProVideo[i].Y轴;
                    ProBase.CurCtrl = m_seletedCtrl.Name;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProVideo[i]);
                }
                else if (m_seletedCtrl.Name.IndexOf("PDirect") == 0)
                {
                    i = int.Parse(m_seletedCtrl.Name.Replace("PDirect", ""));
                    MainForm.ProDirect[i].Y轴 = MainForm.ProDirect[i].Y轴 - 1;
                    MainForm.PDirect[i].Top = MainForm.ProDirect[i].Y轴;
                    ProBase.CurCtrl = m_seletedCtrl.Name;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProDirect[i]);
                }
                else if (m_seletedCtrl.Name.IndexOf("PHotspot") == 0)
                {
                    // Hotspot vertical moves use 高 and panel2.Height in place of 宽 and Width.
                    i = int.Parse(m_seletedCtrl.Name.Replace("PHotspot", ""));
                    MainForm.ProHotspot[i].Y轴 = MainForm.ProHotspot[i].Y轴 - 1;
                    MainForm.PHotspot[i].Top = MainForm.ProHotspot[i].Y轴;
                    ProBase.CurCtrl = m_seletedCtrl.Name;
                    // Example: Y轴 goes from 100 to 99 with 高 = 40 and panel2.Height = 600, giving
                    // (99 + 20) / 600 ≈ 0.198. A zero-height panel gives an infinite or NaN value.
                    xx = ((double)MainForm.ProHotspot[i].Y轴 + MainForm.ProHotspot[i].高 / 2) / MainForm.dummyDoc1.panel2.Height;
                    // Only Y of the normalised record is written here; X keeps its last value.
                    MainForm.ProHotspot1[i].Y = xx;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProHotspot[i]);
                }
                else if (m_seletedCtrl.Name.IndexOf("RTextBox") == 0)
                {
                    i = int.Parse(m_seletedCtrl.Name.Replace("RTextBox", ""));
                    MainForm.ProText[i].Y轴 = MainForm.ProText[i].Y轴 - 1;
                    MainForm.RTextBox[i].Top = MainForm.ProText[i].Y轴;
                    ProBase.CurCtrl = m_seletedCtrl.Name;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProText[i]);
                }
                else if (m_seletedCtrl.Name.IndexOf("Ulabel") == 0)
                {
                    i = int.Parse(m_seletedCtrl.Name.Replace("Ulabel", ""));
                    MainForm.ProLabel[i].Y轴 = MainForm.ProLabel[i].Y轴 - 1;
                    MainForm.Ulabel[i].Top = MainForm.ProLabel[i].Y轴;
                    ProBase.CurCtrl = m_seletedCtrl.Name;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProLabel[i]);
                    // Example: Y轴 = 286 after the press with panel2.Height = 600 gives (286 + 14)
                    // / 600 = 0.5. As in the horizontal blocks, the value is stored only when
                    // CurPanoType is 0.
                    xx = ((double)MainForm.ProLabel[i].Y轴 + 14) / MainForm.dummyDoc1.panel2.Height;
                    if (ProBase.CurPanoType == 0)
                    {
                        // Writes the vertical fraction for spherical panoramas only; on other
                        // types ProLabel[i].Y is untouched.
                        MainForm.ProLabel[i].Y = xx;
                    }
                }
                else if (m_seletedCtrl.Name.IndexOf("BButton") == 0)
                {
                    i = int.Parse(m_seletedCtrl.Name.Replace("BButton", ""));
                    MainForm.ProButton[i].Y轴 = MainForm.ProButton[i].Y轴 - 1;
                    MainForm.BButton[i].Top = MainForm.ProButton[i].Y轴;
                    ProBase.CurCtrl = m_seletedCtrl.Name;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProButton[i]);
                }
                else if (m_seletedCtrl.Name.IndexOf("ShiPingQiang") == 0)
                {
                    i = int.Parse(m_seletedCtrl.Name.Replace("ShiPingQiang", ""));
                    MainForm.ProShiPingQiang[i].Y轴 = MainForm.ProShiPingQiang[i].Y轴 - 1;
                    MainForm.ShiPingQiang[i].Top = MainForm.ProShiPingQiang[i].Y轴;
                    ProBase.CurCtrl = m_seletedCtrl.Name;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProShiPingQiang[i]);
                }
                else if (m_seletedCtrl.Name.IndexOf("PicWall") == 0)
                {
                    // PicWall, last prefix for Up.
                    i = int.Parse(m_seletedCtrl.Name.Replace("PicWall", ""));
                    MainForm.ProPicWall[i].Y轴 = MainForm.ProPicWall[i].Y轴 - 1;
                    MainForm.PicWall[i].Top = MainForm.ProPicWall[i].Y轴;
                    ProBase.CurCtrl = m_seletedCtrl.Name;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProPicWall[i]);
                }
            }
            else if (e.KeyCode == Keys.Down)
            {
                // Fixed elements first; the branch order matches the other three blocks.
                if (m_seletedCtrl.Name == "picView")
                {
                    // Property first, then the control's Top.
                    MainForm.ProFrame1.Y轴 = MainForm.ProFrame1.Y轴 + 1;
                    MainForm.picView.Top = MainForm.ProFrame1.Y轴;
                    ProBase.CurCtrl = "picView";
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProFrame1);
                }
                else if (m_seletedCtrl.Name == "Sound")
                {
                    MainForm.ProSound.Y轴 = MainForm.ProSound.Y轴 + 1;
                    MainForm.Sound.Top = MainForm.ProSound.Y轴;
                    ProBase.CurCtrl = "Sound";
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProSound);
                }
                else if (m_seletedCtrl.Name == "PicMap")
                {
                    MainForm.ProMap.Y轴 = MainForm.ProMap.Y轴 + 1;
                    MainForm.PicMap.Top = MainForm.ProMap.Y轴;
                    ProBase.CurCtrl = "PicMap";
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProMap);
                }
                else if (m_seletedCtrl.Name == "ctrThum")
                {
                    MainForm.ProThum.Y轴 = MainForm.ProThum.Y轴 + 1;
                    MainForm.ctrThum.Top = MainForm.ProThum.Y轴;
                    ProBase.CurCtrl = "ctrThum";
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProThum);
                }
                else if (m_seletedCtrl.Name.IndexOf("PicT") == 0)
                {
                    // Same index parsing as in the other blocks.
                    i = int.Parse(m_seletedCtrl.Name.Replace("PicT", ""));
                    MainForm.ProPic[i].Y轴 = MainForm.ProPic[i].Y轴 + 1;
                    MainForm.Pic[i].Top = MainForm.ProPic[i].Y轴;
                    ProBase.CurCtrl = m_seletedCtrl.Name;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProPic[i]);
                }
                else if (m_seletedCtrl.Name.IndexOf("FlashF") == 0)
                {
                    i = int.Parse(m_seletedCtrl.Name.Replace("FlashF", ""));
                    MainForm.ProSwf[i].Y轴 = MainForm.ProSwf[i].Y轴 + 1;
                    MainForm.Swf[i].Top = MainForm.ProSwf[i].Y轴;
                    ProBase.CurCtrl = m_seletedCtrl.Name;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProSwf[i]);
                }
                else if (m_seletedCtrl.Name.IndexOf("Video") == 0)
                {
                    i = int.Parse(m_seletedCtrl.Name.Replace("Video", ""));
                    MainForm.ProVideo[i].Y轴 = MainForm.ProVideo[i].Y轴 + 1;
                    MainForm.Video[i].Top = MainForm.ProVideo[i].Y轴;
                    ProBase.CurCtrl = m_seletedCtrl.Name;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProVideo[i]);
                }
                else if (m_seletedCtrl.Name.IndexOf("PDirect") == 0)
                {
                    i = int.Parse(m_seletedCtrl.Name.Replace("PDirect", ""));
                    MainForm.ProDirect[i].Y轴 = MainForm.ProDirect[i].Y轴 + 1;
                    MainForm.PDirect[i].Top = MainForm.ProDirect[i].Y轴;
                    ProBase.CurCtrl = m_seletedCtrl.Name;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProDirect[i]);
                }
                else if (m_seletedCtrl.Name.IndexOf("PHotspot") == 0)
                {
                    // Hotspot index, shared by ProHotspot, PHotspot and ProHotspot1.
                    i = int.Parse(m_seletedCtrl.Name.Replace("PHotspot", ""));
                    MainForm.ProHotspot[i].Y轴 = MainForm.ProHotspot[i].Y轴 + 1;
                    MainForm.PHotspot[i].Top = MainForm.ProHotspot[i].Y轴;
                    ProBase.CurCtrl = m_seletedCtrl.Name;
                    // Example: Y轴 goes from 100 to 101 with 高 = 40 and panel2.Height = 600, giving
                    // (101 + 20) / 600 ≈ 0.202.
                    xx = ((double)MainForm.ProHotspot[i].Y轴 + MainForm.ProHotspot[i].高 / 2) / MainForm.dummyDoc1.panel2.Height;
                    // Only the vertical fraction changes on Down.
                    MainForm.ProHotspot1[i].Y = xx;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProHotspot[i]);
                }
                else if (m_seletedCtrl.Name.IndexOf("RTextBox") == 0)
                {
                    i = int.Parse(m_seletedCtrl.Name.Replace("RTextBox", ""));
                    MainForm.ProText[i].Y轴 = MainForm.ProText[i].Y轴 + 1;
                    MainForm.RTextBox[i].Top = MainForm.ProText[i].Y轴;
                    ProBase.CurCtrl = m_seletedCtrl.Name;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProText[i]);
                }
                else if (m_seletedCtrl.Name.IndexOf("Ulabel") == 0)
                {
                    i = int.Parse(m_seletedCtrl.Name.Replace("Ulabel", ""));
                    MainForm.ProLabel[i].Y轴 = MainForm.ProLabel[i].Y轴 + 1;
                    MainForm.Ulabel[i].Top = MainForm.ProLabel[i].Y轴;
                    ProBase.CurCtrl = m_seletedCtrl.Name;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProLabel[i]);
                    // Example: Y轴 = 286 after the press with panel2.Height = 600 gives 0.5, stored
                    // only on spherical panoramas.
                    xx = ((double)MainForm.ProLabel[i].Y轴 + 14) / MainForm.dummyDoc1.panel2.Height;
                    if (ProBase.CurPanoType == 0)
                    {
                        MainForm.ProLabel[i].Y = xx;
                    }
                }
                else if (m_seletedCtrl.Name.IndexOf("BButton") == 0)
                {
                    i = int.Parse(m_seletedCtrl.Name.Replace("BButton", ""));
                    MainForm.ProButton[i].Y轴 = MainForm.ProButton[i].Y轴 + 1;
                    MainForm.BButton[i].Top = MainForm.ProButton[i].Y轴;
                    ProBase.CurCtrl = m_seletedCtrl.Name;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProButton[i]);
                }
                else if (m_seletedCtrl.Name.IndexOf("ShiPingQiang") == 0)
                {
                    // ShiPingQiang vertical move, same pattern as the other indexed elements.
                    i = int.Parse(m_seletedCtrl.Name.Replace("ShiPingQiang", ""));
                    MainForm.ProShiPingQiang[i].Y轴 = MainForm.ProShiPingQiang[i].Y轴 + 1;
                    MainForm.ShiPingQiang[i].Top = MainForm.ProShiPingQiang[i].Y轴;
                    ProBase.CurCtrl = m_seletedCtrl.Name;
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProShiPingQiang[i]);
                }
                else if (m_seletedCtrl.Name.IndexOf("PicWall") == 0)
                {
                    // PicWall is the last prefix in the Down block; any other name leaves the
                    // canvas unchanged.
                    i = int.Parse(m_seletedCtrl.Name.Replace("PicWall", ""));
                    MainForm.ProPicWall[i].Y轴 = MainForm.ProPicWall[i].Y轴 + 1;
                    MainForm.PicWall[i].Top = MainForm.ProPicWall[i].Y轴;
                    ProBase.CurCtrl = m_seletedCtrl.Name;
                    // As in every branch, re-selecting the object refreshes the property panel
                    // with the new Y轴.
                    MainForm.m_propertyWindow.SetSelectedObject(MainForm.ProPicWall[i]);
                }
            }
        }
	}
}
