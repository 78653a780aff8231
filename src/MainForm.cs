/*
 * Exports a panorama tour: XmlFun copies or generates every asset into a mirarex folder and writes
 * the XML files that describe those assets. One loop walks ProBase.PanoImages in export order. For
 * each panorama it copies the image or the six cube faces and appends a <set> to mirarex.xml, then
 * emits the radars, video walls, picture walls and hotspots whose project index matches. After the
 * loop it writes the radar, map, address and hotspot files, then labels, thumbnails, text boxes
 * and button.xml. ProBase holds the shared state: its index lists drive every loop and its
 * builders collect XML across passes. DirectXML, Map1XML, TxtXml and ButtonXML get their headers
 * appended unconditionally, so they are expected to be empty when the method starts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Media;
using WeifenLuo.WinFormsUI.Docking;
using Microsoft.Win32;
using System.Drawing.Text;
using System.Management;
using System.Web;
using AxShockwaveFlashObjects;
using Microsoft.Win32.SafeHandles;
using System.Security;
using System.Security.Permissions;
using System.Data;
using System.Drawing.Imaging;

namespace DockSample
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Export entry point for the whole tour. Every asset is copied or generated into a mirarex
        /// folder under ProBase.SaveFileDirectory, next to the XML files the player reads:
        /// mirarex.xml, Radar.xml, Map.xml, Video.xml, Pic.xml, Hotspot.xml, byeTag.xml, Thum.xml,
        /// txt.xml and button.xml. Most copy and resize steps sit in empty catch blocks, so a
        /// failed asset is skipped quietly while its XML entry is usually still written. Per-item
        /// output files are numbered by the item's position in its ProBase list, not by its project
        /// index.
        /// </summary>
        private void XmlFun()
        {
            // Reads the preset radar definitions from the application folder, not the Radar.xml
            // that is later written into mirarex. The preset branch reads table MyRadars, row 0,
            // column Radars as a count. It then reads tables radar0, radar1 and so on for name, u,
            // u1, u2 and u3. ReadXml runs outside any try, so a missing or malformed file throws
            // out of XmlFun before the output folder is even created.
            DataSet ds = new DataSet();
            ds.ReadXml(Application.StartupPath + "\\Radar.xml");
            // Preset hotspots use the same layout. MyHotpots/Hotpots gives the count, and tables
            // Hotpot0, Hotpot1 and so on hold name, u, u1, u2, type, Width and Height. The table
            // and column spellings must match the file exactly as they stand, since DataSet
            // lookups by name return null for a missing table.
            DataSet ds2 = new DataSet();
            ds2.ReadXml(Application.StartupPath + "\\Hotspot.xml");

            //-------------生成全景图-------------

            string fileEx = "";

            // All output, media and XML alike, lands in this one folder. Files are named per item,
            // and the code removes only the exact names it is about to rewrite. Files left by an
            // earlier, larger export therefore stay in place next to the new ones.
            string path = ProBase.SaveFileDirectory + "\\mirarex";
            // Paths below are joined with a backslash. Mono maps that for File and Directory
            // calls only, so the images saved through System.Drawing turn it into the platform's
            // separator (no change on Windows).
            if (!Directory.Exists(path))
            {
                // CreateDirectory also creates any missing parent folders, so SaveFileDirectory
                // itself need not exist yet.
                Directory.CreateDirectory(path);
            }

            // fullscreenbar.swf is copied only when it is absent. An existing copy in the output
            // folder is kept even if the one in the startup folder has changed since.
            if (!File.Exists(path + "\\fullscreenbar.swf"))
            {
                // No try surrounds this copy, so a missing source file in the startup folder ends
                // the export here, before any panorama is processed.
                File.Copy(Application.StartupPath + "\\fullscreenbar.swf", path + "\\fullscreenbar.swf");
            }

            // address collects mirarex.xml: one <set> per panorama, keyed by the export position
            // i. It is closed after the loop and written near the end of the method.
            StringBuilder address = new StringBuilder(128);

            //以下是创建导航栏XMl文件
            if (ProBase.RDirectImages.Count > 0)
            {
                // The radar header goes in only when there are radars. The same condition guards
                // the closing </images> and the Radar.xml write after the loop, so the tags stay
                // paired.
                ProBase.DirectXML.Append("<?xml version=\"1.0\" encoding=\"utf-8\" ?><images>");
            }
            // Set to 1 after the first panorama pass that has radars. The search for the
            // unnumbered first map therefore runs at most once per export.
            int mapSearchDone = 0;
            // Map1XML gets its header whatever the map state. It is closed and written as Map.xml
            // only when ProBase.MapImages is non-empty.
            ProBase.Map1XML.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?><imgList>");

            //导航栏结束--------------
            address.Append("<?xml version=\"1.0\" encoding=\"utf-8\" ?><address>");
            // i lives outside the loop because the label, thumbnail, text, button, picture, Flash
            // and video loops later reuse it as their counter. Inside the panorama loop it is the
            // export position, written as id here, as n for radars and as index for hotspots.
            int i = 0;
            // shunxu holds the project index of the current panorama. Radars, walls and hotspots
            // are matched on shunxu, not on i. For the entry "C:\pano\hall.jpg|3" at position 0, i
            // is 0 and shunxu is 3.
            int shunxu = 0;
            int start;
            string picfilePath;
            for (; i < ProBase.PanoImages.Count; i++)
            {
                // These are reset on each pass. If the parse below throws before shunxu is set,
                // shunxu stays 0, and the sections after the try match items bound to project
                // panorama 0.
                shunxu = 0;
                start = 0;
                fileEx = "";
                // This try covers only the image part of the pass. An exception here, such as a
                // bad entry or a missing ProPanoImage or ProCube slot, ends that part early. The
                // radar, wall and hotspot sections below still run for the same i.
                try
                {
                    // With type 0, each PanoImages entry is "path|index" and holds one image. With
                    // any other type, the entry is just the project index and the six faces come
                    // from ProCube.
                    if (ProBase.CurPanoType == 0)
                    {
                        // LastIndexOf finds the last '|'. Substring takes the path before it, and
                        // Remove keeps the digits after it. For "C:\pano\hall.jpg|3", start is 16,
                        // picfilePath is "C:\pano\hall.jpg" and shunxu is 3. Without a '|', start
                        // is -1, Substring throws, and the outer catch absorbs it.
                        start = ProBase.PanoImages[i].LastIndexOf("|");
                        picfilePath = ProBase.PanoImages[i].Substring(0, start);
                        shunxu = int.Parse(ProBase.PanoImages[i].Remove(0, start + 1));
                        // fileEx keeps the dot, for example ".jpg". Every output name below reuses
                        // the source extension, except the drafts, which are always named .jpg. A
                        // path with no dot gives -1, and Remove(0, -1) throws.
                        start = picfilePath.LastIndexOf(".");
                        fileEx = picfilePath.Remove(0, start);

                        // The shifts come from the project slot shunxu. The file names below use
                        // the export position i, so mirarex0.jpg is the first panorama in export
                        // order.
                        int x轴移位 = ProPanoImage[shunxu].X轴移位;
                        int y轴移位 = ProPanoImage[shunxu].Y轴移位;
                        // Paths inside the XML are relative to the export root and use forward
                        // slashes ("mirarex/mirarex0.jpg"). The disk paths built next use the
                        // backslash form joined to path. The draft element names a .jpg whatever
                        // the source extension.
                        address.Append("<set id=\"" + i.ToString() + "\"><id>" + i.ToString() + "</id><top>mirarex/mirarex" + i.ToString() + fileEx + "</top><topDraft>mirarex/mirarexT" + i.ToString() + ".jpg</topDraft><X>" + x轴移位 + "</X><Y>" + y轴移位 + "</Y></set>");
                        try
                        {
                            // File.Copy without an overwrite flag throws when the target exists,
                            // so each output name is deleted first. The inner catch lets a locked
                            // old file pass silently. The Copy that follows then throws, and the
                            // enclosing catch skips both the copy and the draft.
                            if (File.Exists(path + "\\mirarex" + i.ToString() + fileEx))
                            {
                                try
                                {
                                    File.Delete(path + "\\mirarex" + i.ToString() + fileEx);
                                }
                                catch
                                {
                                }
                            }

                            if (File.Exists(path + "\\mirarexT" + i.ToString() + ".jpg"))
                            {
                                try
                                {
                                    File.Delete(path + "\\mirarexT" + i.ToString() + ".jpg");
                                }
                                catch
                                {
                                }
                            }

                            File.Copy(picfilePath, path + "\\mirarex" + i.ToString() + fileEx);

                            // Spherical drafts go through QuickWidthHeight400 after the
                            // copy. Cube faces below use QuickWidthHeight and make the draft
                            // before the copy. In both cases one try covers the pair, so a failure
                            // in the first call skips the second.
                            CommonFunction.QuickWidthHeight400(picfilePath, path + "\\mirarexT" + i.ToString() + ".jpg");
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        // Each face below goes through the same steps: read its path from the
                        // ProCube slot, take the extension, append XML, delete the old outputs,
                        // make the draft and copy. Every face has its own try, so one missing face
                        // leaves the other five exported.
                        address.Append("<set id=\"" + i.ToString() + "\"><id>" + i.ToString() + "</id>");
                        // For cube projects the entry is the bare project index. An entry of "4"
                        // gives shunxu 4, and the faces come from ProCube[4]. A non-numeric entry
                        // throws here, after the <set> opening has already been appended.
                        shunxu = int.Parse(ProBase.PanoImages[i]);

                        // UP is read with the capitalisation it has on ProCube. The output is
                        // top{i} with the source extension, plus the draft topT{i}.jpg.
                        picfilePath = ProCube[int.Parse(ProBase.PanoImages[i])].UP;
                        start = picfilePath.LastIndexOf(".");
                        fileEx = picfilePath.Remove(0, start);
                        // The draft path is written with a .jpg extension regardless of fileEx,
                        // matching the name QuickWidthHeight is given below.
                        address.Append("<top>mirarex/top" + i.ToString() + fileEx + "</top><topDraft>mirarex/topT" + i.ToString() + ".jpg</topDraft>");

                        try
                        {
                            if (File.Exists(path + "\\top" + i.ToString() + fileEx))
                            {
                                try
                                {
                                    File.Delete(path + "\\top" + i.ToString() + fileEx);
                                }
                                catch
                                {
                                }
                            }

                            if (File.Exists(path + "\\topT" + i.ToString() + ".jpg"))
                            {
                                try
                                {
                                    File.Delete(path + "\\topT" + i.ToString() + ".jpg");
                                }
                                catch
                                {
                                }
                            }

                            CommonFunction.QuickWidthHeight(picfilePath, path + "\\topT" + i.ToString() + ".jpg");

                            File.Copy(picfilePath, path + "\\top" + i.ToString() + fileEx);
                        }
                        catch
                        {
                        }

                        picfilePath = ProCube[int.Parse(ProBase.PanoImages[i])].Bottom;
                        start = picfilePath.LastIndexOf(".");
                        fileEx = picfilePath.Remove(0, start);
                        address.Append("<bottom>mirarex/bottom" + i.ToString() + fileEx + "</bottom><bottomDraft>mirarex/bottomT" + i.ToString() + ".jpg</bottomDraft>");

                        try
                        {
                            if (File.Exists(path + "\\bottom" + i.ToString() + fileEx))
                            {
                                try
                                {
                                    File.Delete(path + "\\bottom" + i.ToString() + fileEx);
                                }
                                catch
                                {
                                }
                            }

                            if (File.Exists(path + "\\bottomT" + i.ToString() + ".jpg"))
                            {
                                try
                                {
                                    File.Delete(path + "\\bottomT" + i.ToString() + ".jpg");
                                }
                                catch
                                {
                                }
                            }

                            CommonFunction.QuickWidthHeight(picfilePath, path + "\\bottomT" + i.ToString() + ".jpg");
                            File.Copy(picfilePath, path + "\\bottom" + i.ToString() + fileEx);
                        }
                        catch
                        {
                        }

                        picfilePath = ProCube[int.Parse(ProBase.PanoImages[i])].Front;
                        start = picfilePath.LastIndexOf(".");
                        fileEx = picfilePath.Remove(0, start);
                        // The element order in every cube <set> is top, bottom, left, right,
                        // front, back. This <left> element is appended during the Front step but
                        // names left{i}, which the Left step below writes, so its extension is
                        // taken from the Left image.
                        address.Append("<left>mirarex/left" + i.ToString() + Path.GetExtension(ProCube[int.Parse(ProBase.PanoImages[i])].Left) + "</left><leftDraft>mirarex/leftT" + i.ToString() + ".jpg</leftDraft>");

                        try
                        {
                            if (File.Exists(path + "\\front" + i.ToString() + fileEx))
                            {
                                try
                                {
                                    File.Delete(path + "\\front" + i.ToString() + fileEx);
                                }
                                catch
                                {
                                }
                            }

                            if (File.Exists(path + "\\frontT" + i.ToString() + ".jpg"))
                            {
                                try
                                {
                                    File.Delete(path + "\\frontT" + i.ToString() + ".jpg");
                                }
                                catch
                                {
                                }
                            }

                            CommonFunction.QuickWidthHeight(picfilePath, path + "\\frontT" + i.ToString() + ".jpg");
                            File.Copy(picfilePath, path + "\\front" + i.ToString() + fileEx);
                        }
                        catch
                        {
                        }

                        picfilePath = ProCube[int.Parse(ProBase.PanoImages[i])].Back;
                        start = picfilePath.LastIndexOf(".");
                        fileEx = picfilePath.Remove(0, start);
                        // Same pairing as above. <right> is appended during the Back step but
                        // names right{i}, which the Right step writes, using the Right image's
                        // extension.
                        address.Append("<right>mirarex/right" + i.ToString() + Path.GetExtension(ProCube[int.Parse(ProBase.PanoImages[i])].Right) + "</right><rightDraft>mirarex/rightT" + i.ToString() + ".jpg</rightDraft>");

                        try
                        {
                            if (File.Exists(path + "\\back" + i.ToString() + fileEx))
                            {
                                try
                                {
                                    File.Delete(path + "\\back" + i.ToString() + fileEx);
                                }
                                catch
                                {
                                }
                            }

                            if (File.Exists(path + "\\backT" + i.ToString() + ".jpg"))
                            {
                                try
                                {
                                    File.Delete(path + "\\backT" + i.ToString() + ".jpg");
                                }
                                catch
                                {
                                }
                            }

                            CommonFunction.QuickWidthHeight(picfilePath, path + "\\backT" + i.ToString() + ".jpg");
                            File.Copy(picfilePath, path + "\\back" + i.ToString() + fileEx);
                        }
                        catch
                        {
                        }

                        picfilePath = ProCube[int.Parse(ProBase.PanoImages[i])].Left;
                        start = picfilePath.LastIndexOf(".");
                        fileEx = picfilePath.Remove(0, start);
                        // <front> is appended during the Left step and names front{i}, which the
                        // Front step above wrote, with the Front image's extension.
                        address.Append("<front>mirarex/front" + i.ToString() + Path.GetExtension(ProCube[int.Parse(ProBase.PanoImages[i])].Front) + "</front><frontDraft>mirarex/frontT" + i.ToString() + ".jpg</frontDraft>");

                        try
                        {
                            if (File.Exists(path + "\\left" + i.ToString() + fileEx))
                            {
                                try
                                {
                                    File.Delete(path + "\\left" + i.ToString() + fileEx);
                                }
                                catch
                                {
                                }
                            }

                            if (File.Exists(path + "\\leftT" + i.ToString() + ".jpg"))
                            {
                                try
                                {
                                    File.Delete(path + "\\leftT" + i.ToString() + ".jpg");
                                }
                                catch
                                {
                                }
                            }

                            CommonFunction.QuickWidthHeight(picfilePath, path + "\\leftT" + i.ToString() + ".jpg");
                            File.Copy(picfilePath, path + "\\left" + i.ToString() + fileEx);
                        }
                        catch
                        {
                        }

                        picfilePath = ProCube[int.Parse(ProBase.PanoImages[i])].Right;
                        start = picfilePath.LastIndexOf(".");
                        fileEx = picfilePath.Remove(0, start);
                        // <back> is appended during the Right step and names back{i}, which the
                        // Back step above wrote, with the Back image's extension.
                        address.Append("<back>mirarex/back" + i.ToString() + Path.GetExtension(ProCube[int.Parse(ProBase.PanoImages[i])].Back) + "</back><backDraft>mirarex/backT" + i.ToString() + ".jpg</backDraft>");

                        try
                        {
                            if (File.Exists(path + "\\right" + i.ToString() + fileEx))
                            {
                                try
                                {
                                    File.Delete(path + "\\right" + i.ToString() + fileEx);
                                }
                                catch
                                {
                                }
                            }

                            if (File.Exists(path + "\\rightT" + i.ToString() + ".jpg"))
                            {
                                try
                                {
                                    File.Delete(path + "\\rightT" + i.ToString() + ".jpg");
                                }
                                catch
                                {
                                }
                            }

                            CommonFunction.QuickWidthHeight(picfilePath, path + "\\rightT" + i.ToString() + ".jpg");
                            File.Copy(picfilePath, path + "\\right" + i.ToString() + fileEx);
                        }
                        catch
                        {
                        }

                        // Closes the cube <set> with the X and Y shifts of the ProCube slot. These
                        // are the same fields the spherical branch reads from ProPanoImage.
                        address.Append("<X>" + ProCube[int.Parse(ProBase.PanoImages[i])].X轴移位 + "</X><Y>" + ProCube[int.Parse(ProBase.PanoImages[i])].Y轴移位 + "</Y></set>");
                        //***********全景图转换结束***********
                    }
                    //***********热点、雷达转换开始***********
                }
                catch
                {
                }

                // Everything from here to the end of the pass runs outside the image try. It runs
                // for every i, whether or not the image step worked.
                if (ProBase.RDirectImages.Count > 0)
                {
                    // havegif and the file-name strings below are declared per panorama pass;
                    // havegif and the names that reach the r, r1 and r2 attributes are cleared per
                    // radar below.
                    int havegif = 0;
                    // These names are read only after being set within the same radar, except the
                    // three reset below. So a value held over from the previous radar never
                    // reaches the XML.
                    string radarRestUrl = "";
                    string radarTurningFile = "";

                    string radarHoverFile = "";
                    string radarHoverUrl = "";
                    string radarPressedUrl = "";
                    string radarPressedFile = "";
                    string radarTurningUrl = "";

                    //判断第几个全景图触发地图的加载
                    if (mapSearchDone == 0)
                    {
                        int zz = 0;
                        // Scans the radars in list order and stops at the first hit, because of
                        // the break below. When several radars of project panorama 0 have a
                        // panorama chosen, the first one in RDirectImages decides which map
                        // becomes the unnumbered one.
                        for (zz = 0; zz < ProBase.RDirectImages.Count; zz++)
                        {
                            try
                            {
                                // Runs on the first pass only. The first radar with a panorama
                                // chosen and bound to project panorama 0 supplies the map
                                // registered at SaveMapImages index 0.
                                // That map is saved as "map" plus its extension with no number,
                                // while every later map gets its index in the name (map1, map2
                                // ...). mapid 0 in Radar.xml therefore points to the unnumbered
                                // file.
                                if (ProDirect[int.Parse(ProBase.RDirectImages[zz])].全景图顺序 == 0
                                    && (ProDirect[int.Parse(ProBase.RDirectImages[zz])].选择全景图 != "" && ProDirect[int.Parse(ProBase.RDirectImages[zz])].选择全景图 != null))
                                {
                                    // The Add comes before the file work. The map is therefore
                                    // registered at index 0 even if the copy below fails, and the
                                    // later lookup still gives it mapid 0.
                                    ProBase.SaveMapImages.Add(ProDirect[int.Parse(ProBase.RDirectImages[zz])].所在地图);
                                    start = ProDirect[int.Parse(ProBase.RDirectImages[zz])].所在地图.LastIndexOf(".");
                                    fileEx = ProDirect[int.Parse(ProBase.RDirectImages[zz])].所在地图.Remove(0, start);
                                    // This Delete sits outside the inner try. If the old map is
                                    // locked, the exception reaches the catch around this radar.
                                    // The loop then moves on to the next radar without reaching
                                    // the break.
                                    if (File.Exists(path + "\\map" + fileEx))
                                    {
                                        File.Delete(path + "\\map" + fileEx);
                                    }

                                    try
                                    {
                                        File.Copy(ProDirect[int.Parse(ProBase.RDirectImages[zz])].所在地图, path + "\\map" + fileEx);
                                    }
                                    catch
                                    {
                                    }
                                    // Each Add to SaveMapImages is paired with one Map1XML append
                                    // in the same step. The n-th <img> in Map.xml therefore names
                                    // the file for mapid n.
                                    ProBase.Map1XML.Append("<img u=\"mirarex/map" + fileEx + "\"/>");
                                    break;
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    // This is set after the first pass that has radars, even when no radar
                    // qualified. In that case SaveMapImages stays empty, and the first map met in
                    // the loop below gets index 0 and is saved as map0 plus its extension. mapid 0
                    // then points at that numbered file.
                    mapSearchDone = 1;

                    // z is the radar's position in RDirectImages and numbers its files: Radar{z},
                    // RadarO{z}, RadarD{z} and RadarY{z}. Only this panorama's radars pass the
                    // test, so the numbers seen in one pass can have gaps.
                    for (int z = 0; z < ProBase.RDirectImages.Count; z++)
                    {
                        try
                        {
                            // A radar is emitted in the pass whose project index equals its 全景图顺序.
                            // A radar whose 全景图顺序 matches no PanoImages entry is not written at
                            // all.
                            if (ProDirect[int.Parse(ProBase.RDirectImages[z])].全景图顺序 == shunxu)
                            {
                                // Cleared per radar so one radar's images never reach the next
                                // one's entry, and a radar without images gets its default GIF.
                                havegif = 0;
                                radarRestUrl = "";
                                radarHoverUrl = "";
                                radarPressedUrl = "";

                                //计算轴
                                int radarx = ProDirect[int.Parse(ProBase.RDirectImages[z])].X轴;
                                int radary = ProDirect[int.Parse(ProBase.RDirectImages[z])].Y轴;

                                //计算初始方向
                                int radarFangXiang = 0;
                                if (ProBase.CurPanoType == 0)
                                {
                                    // For type 0 the shift comes from ProPanoImage. Otherwise it
                                    // comes from ProCube. Both are indexed by 全景图顺序, which equals
                                    // shunxu at this point.
                                    radarFangXiang = ProDirect[int.Parse(ProBase.RDirectImages[z])].初始方向 - ProPanoImage[ProDirect[int.Parse(ProBase.RDirectImages[z])].全景图顺序].X轴移位;
                                }
                                else
                                {
                                    radarFangXiang = ProDirect[int.Parse(ProBase.RDirectImages[z])].初始方向 - ProCube[ProDirect[int.Parse(ProBase.RDirectImages[z])].全景图顺序].X轴移位;
                                }

                                if (radarFangXiang > 360)
                                {
                                    radarFangXiang = radarFangXiang % 360;
                                }

                                //判断是否使用预设图片并且如果使用则把路径提出来
                                if (ProDirect[int.Parse(ProBase.RDirectImages[z])].使用预设图片 == "不使用" ||
                                    ProDirect[int.Parse(ProBase.RDirectImages[z])].使用预设图片 == "" || ProDirect[int.Parse(ProBase.RDirectImages[z])].使用预设图片 == null)
                                {
                                    // The rest image, r, is the first set value among 鼠标离开时图片,
                                    // 鼠标选中时图片 and 鼠标按下时图片, with the built-in GIF last. Whichever
                                    // is used is saved as Radar{z} with its own extension. For
                                    // example, a radar with only a hover image "o.png" gets
                                    // Radar{z}.png made from o.png.
                                    if (ProDirect[int.Parse(ProBase.RDirectImages[z])].鼠标离开时图片 != "" && ProDirect[int.Parse(ProBase.RDirectImages[z])].鼠标离开时图片 != null)
                                    {
                                        start = ProDirect[int.Parse(ProBase.RDirectImages[z])].鼠标离开时图片.LastIndexOf(".");
                                        fileEx = ProDirect[int.Parse(ProBase.RDirectImages[z])].鼠标离开时图片.Remove(0, start);
                                        if (File.Exists(path + "\\Radar" + z.ToString() + fileEx))
                                        {
                                            File.Delete(path + "\\Radar" + z.ToString() + fileEx);
                                        }
                                        // The using has no braces: its body is the single if/else
                                        // that follows, so the image is disposed right after the
                                        // copy or resize. Images already 24×24 are copied; any
                                        // other size goes through SmallPic to 24×24. This step has
                                        // no try of its own, so an unreadable file drops the whole
                                        // radar entry through the outer catch.
                                        using (Image Image1 = Image.FromFile(ProDirect[int.Parse(ProBase.RDirectImages[z])].鼠标离开时图片))

                                        if (Image1.Width == 24 && Image1.Height == 24)
                                            File.Copy(ProDirect[int.Parse(ProBase.RDirectImages[z])].鼠标离开时图片, path + "\\Radar" + z.ToString() + fileEx);
                                        else
                                            CommonFunction.SmallPic(ProDirect[int.Parse(ProBase.RDirectImages[z])].鼠标离开时图片, //原图文件 
                                                path + "\\Radar" + z.ToString() + fileEx, //保存的图片名称
                                                24, //设置缩略图的宽度 
                                                24 //设置缩略图高度 

                                                );
                                        havegif = 1;
                                    }
                                    else
                                    {
                                        if (ProDirect[int.Parse(ProBase.RDirectImages[z])].鼠标选中时图片 != null && ProDirect[int.Parse(ProBase.RDirectImages[z])].鼠标选中时图片 != "")
                                        {
                                            start = ProDirect[int.Parse(ProBase.RDirectImages[z])].鼠标选中时图片.LastIndexOf(".");
                                            fileEx = ProDirect[int.Parse(ProBase.RDirectImages[z])].鼠标选中时图片.Remove(0, start);
                                            if (File.Exists(path + "\\Radar" + z.ToString() + fileEx))
                                            {
                                                File.Delete(path + "\\Radar" + z.ToString() + fileEx);
                                            }
                                            try
                                            {
                                                // The hover and pressed fallbacks wrap their copy in
                                                // a try. A failure there still sets havegif and
                                                // leaves r naming a file that may not exist.
                                                using (Image Image1 = Image.FromFile(ProDirect[int.Parse(ProBase.RDirectImages[z])].鼠标选中时图片))
                                                if (Image1.Width == 24 && Image1.Height == 24)
                                                    File.Copy(ProDirect[int.Parse(ProBase.RDirectImages[z])].鼠标选中时图片, path + "\\Radar" + z.ToString() + fileEx);
                                                else
                                                    CommonFunction.SmallPic(ProDirect[int.Parse(ProBase.RDirectImages[z])].鼠标选中时图片, //原图文件 
                                                        path + "\\Radar" + z.ToString() + fileEx, //保存的图片名称
                                                        24, //设置缩略图的宽度 
                                                        24 //设置缩略图高度 

                                                        );
                                            }
                                            catch
                                            {
                                            }

                                            havegif = 1;
                                        }
                                        else if (ProDirect[int.Parse(ProBase.RDirectImages[z])].鼠标按下时图片 != null && ProDirect[int.Parse(ProBase.RDirectImages[z])].鼠标按下时图片 != "")
                                        {
                                            start = ProDirect[int.Parse(ProBase.RDirectImages[z])].鼠标按下时图片.LastIndexOf(".");
                                            fileEx = ProDirect[int.Parse(ProBase.RDirectImages[z])].鼠标按下时图片.Remove(0, start);

                                            if (File.Exists(path + "\\Radar" + z.ToString() + fileEx))
                                            {
                                                File.Delete(path + "\\Radar" + z.ToString() + fileEx);
                                            }
                                            try
                                            {
                                                using (Image Image1 = Image.FromFile(ProDirect[int.Parse(ProBase.RDirectImages[z])].鼠标按下时图片))
                                                if (Image1.Width == 24 && Image1.Height == 24)
                                                    File.Copy(ProDirect[int.Parse(ProBase.RDirectImages[z])].鼠标按下时图片, path + "\\Radar" + z.ToString() + fileEx);
                                                else
                                                    CommonFunction.SmallPic(ProDirect[int.Parse(ProBase.RDirectImages[z])].鼠标按下时图片, //原图文件 
                                                        path + "\\Radar" + z.ToString() + fileEx, //保存的图片名称
                                                        24, //设置缩略图的宽度 
                                                        24 //设置缩略图高度 

                                                        );
                                            }
                                            catch
                                            {
                                            }

                                            havegif = 1;
                                        }
                                        else if (havegif == 0)
                                        {
                                            DockSample.Properties.Resources.r3_11.Save((path + "\\Radar" + z.ToString() + ".gif").Replace('\\', Path.DirectorySeparatorChar));
                                            fileEx = ".gif";
                                        }
                                    }

                                    // Built from fileEx of whichever branch ran above, giving for
                                    // example "mirarex/Radar2.png" or "mirarex/Radar2.gif".
                                    radarRestUrl = "mirarex/Radar" + z.ToString() + fileEx;

                                    // The hover image is exported again under its own name, even
                                    // when it already served as the rest image. One source can
                                    // therefore appear twice: a radar with only a hover image gets
                                    // both Radar{z} and RadarO{z}, with r and r1 naming two copies
                                    // of the same picture.
                                    if (ProDirect[int.Parse(ProBase.RDirectImages[z])].鼠标选中时图片 != null && ProDirect[int.Parse(ProBase.RDirectImages[z])].鼠标选中时图片 != "")
                                    {
                                        start = ProDirect[int.Parse(ProBase.RDirectImages[z])].鼠标选中时图片.LastIndexOf(".");
                                        fileEx = ProDirect[int.Parse(ProBase.RDirectImages[z])].鼠标选中时图片.Remove(0, start);

                                        // Each state image has two names: the backslash form is
                                        // joined to path for disk access, and the slash form,
                                        // later prefixed with "mirarex", goes into the XML. Here
                                        // radarHoverFile is the disk name and radarHoverUrl
                                        // the XML name.
                                        radarHoverFile = "\\RadarO" + z.ToString() + fileEx;
                                        radarHoverUrl = "/RadarO" + z.ToString() + fileEx;

                                        if (File.Exists(path + radarHoverFile))
                                        {
                                            File.Delete(path + radarHoverFile);
                                        }

                                        try
                                        {
                                            using (Image Image1 = Image.FromFile(ProDirect[int.Parse(ProBase.RDirectImages[z])].鼠标选中时图片))
                                            if (Image1.Width == 24 && Image1.Height == 24)
                                                File.Copy(ProDirect[int.Parse(ProBase.RDirectImages[z])].鼠标选中时图片, path + radarHoverFile);
                                            else
                                                CommonFunction.SmallPic(ProDirect[int.Parse(ProBase.RDirectImages[z])].鼠标选中时图片, //原图文件 
                                                    path + radarHoverFile, //保存的图片名称
                                                    24, //设置缩略图的宽度 
                                                    24 //设置缩略图高度 

                                                    );
                                        }
                                        catch
                                        {
                                        }
                                        // Prefixing the slash form gives the XML path:
                                        // "/RadarO2.png" becomes "mirarex/RadarO2.png". With no
                                        // hover image set, radarHoverUrl keeps the empty value
                                        // from the reset, and r1 is written empty.
                                        radarHoverUrl = "mirarex" + radarHoverUrl;
                                    }

                                    // The pressed image follows the same scheme. It is saved as
                                    // RadarD{z} and written as r2.
                                    if (ProDirect[int.Parse(ProBase.RDirectImages[z])].鼠标按下时图片 != null && ProDirect[int.Parse(ProBase.RDirectImages[z])].鼠标按下时图片 != "")
                                    {
                                        start = ProDirect[int.Parse(ProBase.RDirectImages[z])].鼠标按下时图片.LastIndexOf(".");
                                        fileEx = ProDirect[int.Parse(ProBase.RDirectImages[z])].鼠标按下时图片.Remove(0, start);

                                        // For the pressed image, radarPressedFile is the disk
                                        // name and radarPressedUrl the XML name.
                                        radarPressedFile = "\\RadarD" + z.ToString() + fileEx;
                                        radarPressedUrl = "/RadarD" + z.ToString() + fileEx;

                                        if (File.Exists(path + radarPressedFile))
                                        {
                                            File.Delete(path + radarPressedFile);
                                        }

                                        try
                                        {
                                            using (Image Image1 = Image.FromFile(ProDirect[int.Parse(ProBase.RDirectImages[z])].鼠标按下时图片))
                                            if (Image1.Width == 24 && Image1.Height == 24)
                                                File.Copy(ProDirect[int.Parse(ProBase.RDirectImages[z])].鼠标按下时图片, path + radarPressedFile);
                                            else
                                                CommonFunction.SmallPic(ProDirect[int.Parse(ProBase.RDirectImages[z])].鼠标按下时图片, //原图文件 
                                                    path + radarPressedFile, //保存的图片名称
                                                    24, //设置缩略图的宽度 
                                                    24 //设置缩略图高度 
                                                    );
                                        }
                                        catch
                                        {
                                        }
                                        radarPressedUrl = "mirarex" + radarPressedUrl;
                                    }

                                    // The turning image, written as the u attribute, is saved as
                                    // RadarY{z}. Radars without one all share mirarex/r.gif, which
                                    // is saved from the built-in GIF only when that file is not
                                    // already there.
                                    if (ProDirect[int.Parse(ProBase.RDirectImages[z])].运行时图片 != "" && ProDirect[int.Parse(ProBase.RDirectImages[z])].运行时图片 != null)
                                    {
                                        start = ProDirect[int.Parse(ProBase.RDirectImages[z])].运行时图片.LastIndexOf(".");
                                        fileEx = ProDirect[int.Parse(ProBase.RDirectImages[z])].运行时图片.Remove(0, start);

                                        radarTurningFile = "\\RadarY" + z.ToString() + fileEx;
                                        radarTurningUrl = "/RadarY" + z.ToString() + fileEx;

                                        if (File.Exists(path + radarTurningFile))
                                        {
                                            File.Delete(path + radarTurningFile);
                                        }

                                        try
                                        {
                                            using (Image Image1 = Image.FromFile(ProDirect[int.Parse(ProBase.RDirectImages[z])].运行时图片))
                                            if (Image1.Width == 24 && Image1.Height == 24)
                                                File.Copy(ProDirect[int.Parse(ProBase.RDirectImages[z])].运行时图片, path + radarTurningFile);
                                            else
                                                CommonFunction.SmallPic(ProDirect[int.Parse(ProBase.RDirectImages[z])].运行时图片, //原图文件 
                                                    path + radarTurningFile, //保存的图片名称
                                                    24, //设置缩略图的宽度 
                                                    24 //设置缩略图高度 
                                                    );
                                        }
                                        catch
                                        {
                                        }
                                        radarTurningUrl = "mirarex" + radarTurningUrl;
                                    }
                                    else
                                    {
                                        if (!File.Exists(path + "\\r.gif"))
                                        {
                                            // Because of the existence check, r.gif is written
                                            // once per export folder. Radars in later passes and
                                            // later exports reuse the existing file.
                                            DockSample.Properties.Resources.r3_11.Save((path + "\\r.gif").Replace('\\', Path.DirectorySeparatorChar));
                                        }
                                        radarTurningUrl = "mirarex/r.gif";
                                    }
                                }
                                else
                                {
                                    // The count comes from row 0 of MyRadars. A missing table or a
                                    // non-numeric value throws into the per-radar catch, and this
                                    // radar's entry is dropped.
                                    int count = int.Parse(ds.Tables["MyRadars"].Rows[0]["Radars"].ToString());
                                    string presetRest = "";//选中状态的图片
                                    string presetHover = "";//移上去的图片
                                    string presetPressed = "";//按下的图片
                                    string presetTurning = "";//转动时的图片
                                    // This loop has no break, so if two presets share a name, the
                                    // last one wins. The hotspot preset lookup further down stops
                                    // at the first match instead. If no name matches, all four
                                    // paths stay empty and the fallbacks below apply.
                                    for (int i2 = 0; i2 < count; i2++)
                                    {
                                        if (ProDirect[int.Parse(ProBase.RDirectImages[z])].使用预设图片 == ds.Tables["radar" + i2].Rows[0]["name"].ToString())
                                        {
                                            // Preset paths go through
                                            // CommonFunction.ToPhysicalPath with the startup
                                            // folder before use.
                                            presetRest = CommonFunction.ToPhysicalPath(ds.Tables["radar" + i2].Rows[0]["u"].ToString(), Application.StartupPath);
                                            presetHover = CommonFunction.ToPhysicalPath(ds.Tables["radar" + i2].Rows[0]["u1"].ToString(), Application.StartupPath);
                                            presetPressed = CommonFunction.ToPhysicalPath(ds.Tables["radar" + i2].Rows[0]["u2"].ToString(), Application.StartupPath);
                                            presetTurning = CommonFunction.ToPhysicalPath(ds.Tables["radar" + i2].Rows[0]["u3"].ToString(), Application.StartupPath);
                                        }
                                    }

                                    // Preset files keep their own file names instead of being
                                    // renamed per radar. Radars that use the same preset therefore
                                    // write and rewrite the same output file, and r names that
                                    // shared file. For u "C:\app\radar\r1.png", the file becomes
                                    // mirarex\r1.png and r becomes "mirarex/r1.png".
                                    if (presetRest != "" && presetRest != null)
                                    {
                                        // This splits on the platform separator, unlike the custom
                                        // paths above, which split on '.'. When no separator is
                                        // found, or it is the first character, the whole string is
                                        // used as the file name.
                                        start = presetRest.LastIndexOf(Path.DirectorySeparatorChar);
                                        if (start > 0)
                                        {
                                            fileEx = presetRest.Remove(0, start + 1);
                                        }
                                        else
                                        {
                                            fileEx = presetRest;
                                        }

                                        if (File.Exists(path + "\\" + fileEx))
                                        {
                                            File.Delete(path + "\\" + fileEx);
                                        }

                                        // This copy has no try, so a missing preset rest file
                                        // throws into the per-radar catch and the radar's entry is
                                        // lost. The hover and pressed fallbacks below wrap their
                                        // copies instead.
                                        File.Copy(presetRest, path + "\\" + fileEx);
                                        havegif = 1;
                                        radarRestUrl = "mirarex/" + fileEx;
                                    }
                                    else
                                    {
                                        // Without a preset rest image, the hover image and then
                                        // the pressed image serve as r, as in the custom branch.
                                        // The built-in GIF saved as Radar{z}.gif comes last.
                                        if (presetHover != null && presetHover != "")
                                        {
                                            start = presetHover.LastIndexOf(Path.DirectorySeparatorChar);
                                            if (start > 0)
                                            {
                                                fileEx = presetHover.Remove(0, start + 1);
                                            }
                                            else
                                            {
                                                fileEx = presetHover;
                                            }
                                            if (File.Exists(path + "\\" + fileEx))
                                            {
                                                File.Delete(path + "\\" + fileEx);
                                            }

                                            try
                                            {
                                                File.Copy(presetHover, path + "\\" + fileEx);
                                            }
                                            catch
                                            {
                                            }
                                            havegif = 1;
                                            radarRestUrl = "mirarex/" + fileEx;

                                        }
                                        else if (presetPressed != null && presetPressed != "")
                                        {
                                            start = presetPressed.LastIndexOf(Path.DirectorySeparatorChar);
                                            if (start > 0)
                                            {
                                                fileEx = presetPressed.Remove(0, start + 1);
                                            }
                                            else
                                            {
                                                fileEx = presetPressed;
                                            }

                                            if (File.Exists(path + "\\" + fileEx))
                                            {
                                                File.Delete(path + "\\" + fileEx);
                                            }
                                            try
                                            {
                                                File.Copy(presetPressed, path + "\\" + fileEx);
                                            }
                                            catch
                                            {
                                            }
                                            havegif = 1;
                                            radarRestUrl = "mirarex/" + fileEx;
                                        }
                                        else if (havegif == 0)
                                        {
                                            DockSample.Properties.Resources.r3_11.Save((path + "\\Radar" + z.ToString() + ".gif").Replace('\\', Path.DirectorySeparatorChar));
                                            fileEx = ".gif";
                                            radarRestUrl = "mirarex/Radar" + z.ToString() + ".gif";
                                        }
                                    }

                                    // As in the custom branch, the hover preset is copied again
                                    // for r1 even if it already served as r. The name is unchanged
                                    // here, so this second copy deletes and rewrites the very same
                                    // file.
                                    if (presetHover != null && presetHover != "")
                                    {
                                        // With no directory separator, LastIndexOf returns -1 and Remove(0,
                                        // 0) keeps the bare name.
                                        start = presetHover.LastIndexOf(Path.DirectorySeparatorChar);
                                        fileEx = presetHover.Remove(0, start + 1);

                                        radarHoverFile = "\\" + fileEx;
                                        radarHoverUrl = "/" + fileEx;

                                        if (File.Exists(path + radarHoverFile))
                                        {
                                            File.Delete(path + radarHoverFile);
                                        }

                                        try
                                        {
                                            File.Copy(presetHover, path + radarHoverFile);
                                        }
                                        catch
                                        {
                                        }

                                        radarHoverUrl = "mirarex" + radarHoverUrl;
                                    }

                                    if (presetPressed != null && presetPressed != "")
                                    {
                                        start = presetPressed.LastIndexOf(Path.DirectorySeparatorChar);
                                        fileEx = presetPressed.Remove(0, start + 1);

                                        radarPressedFile = "\\" + fileEx;
                                        radarPressedUrl = "/" + fileEx;

                                        if (File.Exists(path + radarPressedFile))
                                        {
                                            File.Delete(path + radarPressedFile);
                                        }

                                        try
                                        {
                                            File.Copy(presetPressed, path + radarPressedFile);
                                        }
                                        catch
                                        {
                                        }

                                        radarPressedUrl = "mirarex" + radarPressedUrl;
                                    }

                                    // The turning preset, u3, feeds the u attribute. Without one,
                                    // the shared r.gif is used, exactly as in the custom branch.
                                    if (presetTurning != "" && presetTurning != null)
                                    {
                                        start = presetTurning.LastIndexOf(Path.DirectorySeparatorChar);
                                        fileEx = presetTurning.Remove(0, start + 1);

                                        radarTurningFile = "\\" + fileEx;
                                        radarTurningUrl = "/" + fileEx;

                                        if (File.Exists(path + radarTurningFile))
                                        {
                                            File.Delete(path + radarTurningFile);
                                        }

                                        try
                                        {
                                            File.Copy(presetTurning, path + radarTurningFile);
                                        }
                                        catch
                                        {
                                        }

                                        radarTurningUrl = "mirarex" + radarTurningUrl;
                                    }
                                    else
                                    {
                                        if (!File.Exists(path + "\\r.gif"))
                                        {
                                            DockSample.Properties.Resources.r3_11.Save((path + "\\r.gif").Replace('\\', Path.DirectorySeparatorChar));
                                        }
                                        radarTurningUrl = "mirarex/r.gif";
                                    }
                                }

                                // mapIndex becomes the map's index in SaveMapImages and is written
                                // as mapid. The loop has no break, but entries are only added when
                                // absent, so at most one matches.
                                int mapIndex = 0;
                                int mapFound = 0;
                                // SaveMapImages is shared by every pass, so a map first seen in an
                                // earlier panorama keeps its index here. Radars on the same map
                                // across panoramas all get one mapid and one file.
                                for (int imap = 0; imap < ProBase.SaveMapImages.Count; imap++)
                                {
                                    if (ProBase.SaveMapImages[imap] == ProDirect[int.Parse(ProBase.RDirectImages[z])].所在地图)
                                    {
                                        mapFound = 1;
                                        mapIndex = imap;
                                    }
                                }

                                // A map seen for the first time gets the next index and a numbered
                                // file. With SaveMapImages holding [A], saved as map.jpg, a radar
                                // on map B gets mapIndex 1. If B is a .png, it is copied to
                                // map1.png, and the second <img> in Map.xml names it.
                                if (mapFound == 0)
                                {
                                    mapIndex = ProBase.SaveMapImages.Count;
                                    ProBase.SaveMapImages.Add(ProDirect[int.Parse(ProBase.RDirectImages[z])].所在地图);
                                    start = ProDirect[int.Parse(ProBase.RDirectImages[z])].所在地图.LastIndexOf(".");
                                    fileEx = ProDirect[int.Parse(ProBase.RDirectImages[z])].所在地图.Remove(0, start);

                                    if (File.Exists(path + "\\map" + mapIndex + fileEx))
                                    {
                                        File.Delete(path + "\\map" + mapIndex + fileEx);
                                    }

                                    try
                                    {
                                        File.Copy(ProDirect[int.Parse(ProBase.RDirectImages[z])].所在地图, path + "\\map" + mapIndex + fileEx);
                                    }
                                    catch
                                    {
                                    }
                                    ProBase.Map1XML.Append("<img u=\"mirarex/map" + mapIndex + fileEx + "\"/>");
                                }

                                
                                // One <img> is written per radar. u is the turning image; r, r1
                                // and r2 are the rest, hover and pressed images. t and p are the
                                // X轴 and Y轴 values, n is the export position i, Rotion is the
                                // reduced direction, and mapid is the map index. Only the
                                // description goes through SecurityElement.Escape, which replaces
                                // &, <, >, " and ' with entities.
                                ProBase.DirectXML.Append("<img u=\"" + radarTurningUrl + "\" r=\"" + radarRestUrl + "\"  r1=\"" + radarHoverUrl + "\"  r2=\"" + radarPressedUrl + "\"  t=\"" + radarx + "\" x=\"" + SecurityElement.Escape(ProDirect[int.Parse(ProBase.RDirectImages[z])].描述) + "\" p=\"" + radary + "\" n=\"" + i + "\" Rotion=\"" + radarFangXiang + "\"  mapid=\"" + mapIndex + "\"/>");
                            }
                        }
                        catch
                        {

                        }
                    }
                    // Radar.xml and Map.xml are deleted on every pass that has radars, and each is
                    // written once after the loop. A failed delete only shows a message box; the
                    // export carries on.
                    if (File.Exists(path + "\\Radar.xml"))
                    {
                        try
                        {
                            File.Delete(path + "\\Radar.xml");
                        }
                        catch
                        {
                            MessageBox.Show("Radar.xml文件被其他程序占用，无法重新写入！");
                        }
                    }

                    if (File.Exists(path + "\\Map.xml"))
                    {
                        try
                        {
                            File.Delete(path + "\\Map.xml");
                        }
                        catch
                        {
                            MessageBox.Show("Map.xml文件被其他程序占用，无法重新写入！");
                        }
                    }
                }
                // These fixed hex strings are assigned inside the loop, so each pass sets them
                // again to the same values. After the loop, MapXml is replaced when the map
                // manager has images. With no panoramas at all, the loop never runs, and both
                // fields keep whatever they held before.
                ProBase.MapXml = "3C696D674C6973743E3C696D67206D6170783D27303034313827206D6170793D273030303034272077696474683D27303031313027205363726F6C6C3D273027206865696768743D27303031313027206D6170616C7068613D27303330272F3E3C2F696D674C6973743E";
                ProBase.URLXml = "3C696D674C6973743E3C696D67206E616D653D27E585B3E4BA8E2020746F757270726F272055726C3D277777772E706E742E6578616D706C65272F3E3C2F696D674C6973743E303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030";
                // With intReg equal to 1, URLXml is rebuilt from the right-click menu name and
                // address held in ProMovie, then hex-encoded by StrToHex. Both values are placed
                // into the XML text without escaping.
                if (ProBase.intReg == 1)
                {

                    ProBase.URLXml = CommonFunction.StrToHex("<imgList><img name='" + ProMovie.右键菜单名称 + "' Url='" + ProMovie.右键菜单网址 + "'/></imgList>");
                    // The result is held at 368 characters. Longer output falls back to the fixed
                    // string, and shorter output is padded from the literal below. For a
                    // 300-character result, Leg is 68, and the first 68 characters of the literal
                    // are appended.
                    if (ProBase.URLXml.Length > 368)
                    {
                        ProBase.URLXml = "3C696D674C6973743E3C696D67206E616D653D27E585B3E4BA8E2020746F757270726F272055726C3D277777772E706E742E6578616D706C65272F3E3C2F696D674C6973743E303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030";
                    }
                    else
                    {
                        int Leg = 368 - ProBase.URLXml.Length;
                        ProBase.URLXml = ProBase.URLXml + @"3030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030303030300000000000000000000000000000000000000000000000000000000000000000000000000".Substring(0, Leg);
                    }
                }

                // Video walls whose 所属全景图 equals shunxu are handled in this pass. Each file is
                // named tv{iSPQ}.flv, numbered by position in ShiPingQiangImages. The .flv
                // extension is used whatever the source extension.
                if (ProBase.ShiPingQiangImages.Count > 0)
                {
                    //创建视频墙的XML文件
                    // Every panorama pass rewrites Video.xml with the walls of all passes so far:
                    // the header goes in once, the closing tag only into the file.
                    if (ProBase.ShiPingQiangXML.Length == 0) ProBase.ShiPingQiangXML.Append("<?xml version=\"1.0\" encoding=\"utf-8\" ?><imgList>");
                    for (int iSPQ = 0; iSPQ < ProBase.ShiPingQiangImages.Count; iSPQ++)
                    {
                        if (ProShiPingQiang[int.Parse(ProBase.ShiPingQiangImages[iSPQ])].所属全景图 == shunxu)
                        {
                            if (ProShiPingQiang[int.Parse(ProBase.ShiPingQiangImages[iSPQ])].选择视频文件 != null)
                            {
                                if (ProShiPingQiang[int.Parse(ProBase.ShiPingQiangImages[iSPQ])].选择视频文件 != "")
                                {
                                    if (File.Exists(path + "\\tv" + iSPQ + ".flv"))
                                    {
                                        try
                                        {
                                            File.Delete(path + "\\tv" + iSPQ + ".flv");
                                        }
                                        catch
                                        {
                                            MessageBox.Show("Video.xml文件被其他程序占用，无法重新写入！");
                                        }
                                    }
                                    string SPQ_Side = "";
                                    //获取视频墙图片开始
                                    double picSPQ_X = ProShiPingQiang[int.Parse(ProBase.ShiPingQiangImages[iSPQ])].X1 + ProShiPingQiang[int.Parse(ProBase.ShiPingQiangImages[iSPQ])].X / 2.0;
                                    double picSPQ_Y = ProShiPingQiang[int.Parse(ProBase.ShiPingQiangImages[iSPQ])].Y1 + ProShiPingQiang[int.Parse(ProBase.ShiPingQiangImages[iSPQ])].Y / 2.0;

                                    // 全景图方向 is compared in lower case. "up" maps to "top", the
                                    // other five names pass through unchanged, and any other value
                                    // leaves Side empty. A null 全景图方向 throws on ToLower, and
                                    // nothing in this section catches it.
                                    if (ProShiPingQiang[int.Parse(ProBase.ShiPingQiangImages[iSPQ])].全景图方向.ToLower() == "up")
                                    {
                                        SPQ_Side = "top";
                                    }
                                    else if (ProShiPingQiang[int.Parse(ProBase.ShiPingQiangImages[iSPQ])].全景图方向.ToLower() == "bottom")
                                    {
                                        SPQ_Side = "bottom";
                                    }
                                    else if (ProShiPingQiang[int.Parse(ProBase.ShiPingQiangImages[iSPQ])].全景图方向.ToLower() == "front")
                                    {
                                        SPQ_Side = "front";
                                    }
                                    else if (ProShiPingQiang[int.Parse(ProBase.ShiPingQiangImages[iSPQ])].全景图方向.ToLower() == "back")
                                    {
                                        SPQ_Side = "back";
                                    }
                                    else if (ProShiPingQiang[int.Parse(ProBase.ShiPingQiangImages[iSPQ])].全景图方向.ToLower() == "left")
                                    {
                                        SPQ_Side = "left";
                                    }
                                    else if (ProShiPingQiang[int.Parse(ProBase.ShiPingQiangImages[iSPQ])].全景图方向.ToLower() == "right")
                                    {
                                        SPQ_Side = "right";
                                    }


                                    // This copy has no try around it, so a missing or locked video
                                    // ends the whole export with an exception. The same holds for
                                    // the picture-wall copy further down.
                                    File.Copy(ProShiPingQiang[int.Parse(ProBase.ShiPingQiangImages[iSPQ])].选择视频文件, path + "\\tv" + iSPQ + ".flv");
                                    // id is shunxu, the project index, whereas hotspots write the
                                    // export position i as index. Width and Height are the raw X
                                    // and Y sizes; only x and y are centred.
                                    ProBase.ShiPingQiangXML.Append("<img u=\"mirarex/tv" + iSPQ + ".flv\" id=\"" + shunxu + "\" Side=\"" + SPQ_Side + "\" Width=\"" + ProShiPingQiang[int.Parse(ProBase.ShiPingQiangImages[iSPQ])].X + "\" Height=\"" + ProShiPingQiang[int.Parse(ProBase.ShiPingQiangImages[iSPQ])].Y + "\" x=\"" + picSPQ_X + "\" y=\"" + picSPQ_Y + "\"/>");
                                }
                            }
                        }
                    }
                    if (File.Exists(path + "\\Video.xml"))
                    {
                        try
                        {
                            File.Delete(path + "\\Video.xml");
                        }
                        catch
                        {
                            MessageBox.Show("Video.xml文件被其他程序占用，无法重新写入！");
                        }
                    }
                    // CreateFile receives the builder's content plus the closing tag. The builder
                    // itself never holds </imgList>, so later passes can keep appending entries to
                    // it.
                    CreateFile(path + "\\Video.xml", ProBase.ShiPingQiangXML.ToString() + "</imgList>");
                    //创建视频墙的XML文件
                }

                // Picture walls follow the same rules as video walls, except that each file keeps
                // its source extension, as PicWall{iPicWall} plus fileEx.
                if (ProBase.PicWallImages.Count > 0)
                {
                    //创建图片墙的XML文件
                    // Every panorama pass rewrites Pic.xml with the walls of all passes so far:
                    // the header goes in once, the closing tag only into the file.
                    if (ProBase.PicWallXML.Length == 0) ProBase.PicWallXML.Append("<?xml version=\"1.0\" encoding=\"utf-8\" ?><imgList>");
                    for (int iPicWall = 0; iPicWall < ProBase.PicWallImages.Count; iPicWall++)
                    {
                        if (ProPicWall[int.Parse(ProBase.PicWallImages[iPicWall])].所属全景图 == shunxu)
                        {
                            if (ProPicWall[int.Parse(ProBase.PicWallImages[iPicWall])].选择图片文件 != null)
                            {
                                if (ProPicWall[int.Parse(ProBase.PicWallImages[iPicWall])].选择图片文件 != "")
                                {
                                    // The extension is found with LastIndexOf('.'). A file name
                                    // without a dot therefore throws here, outside any try, and
                                    // ends the export.
                                    start = ProPicWall[int.Parse(ProBase.PicWallImages[iPicWall])].选择图片文件.LastIndexOf(".");
                                    fileEx = ProPicWall[int.Parse(ProBase.PicWallImages[iPicWall])].选择图片文件.Remove(0, start);
                                    if (File.Exists(path + "\\PicWall" + iPicWall + fileEx))
                                    {
                                        try
                                        {
                                            File.Delete(path + "\\PicWall" + iPicWall + fileEx);
                                        }
                                        catch
                                        {
                                            MessageBox.Show("Pic.xml文件被其他程序占用，无法重新写入！");
                                        }
                                    }
                                    string Pic_Side = "";
                                    //获取图片墙图片开始
                                    double picPic_X = ProPicWall[int.Parse(ProBase.PicWallImages[iPicWall])].X1 + ProPicWall[int.Parse(ProBase.PicWallImages[iPicWall])].X / 2.0;
                                    double picPic_Y = ProPicWall[int.Parse(ProBase.PicWallImages[iPicWall])].Y1 + ProPicWall[int.Parse(ProBase.PicWallImages[iPicWall])].Y / 2.0;

                                    if (ProPicWall[int.Parse(ProBase.PicWallImages[iPicWall])].全景图方向.ToLower() == "up")
                                    {
                                        Pic_Side = "top";
                                    }
                                    else if (ProPicWall[int.Parse(ProBase.PicWallImages[iPicWall])].全景图方向.ToLower() == "bottom")
                                    {
                                        Pic_Side = "bottom";
                                    }
                                    else if (ProPicWall[int.Parse(ProBase.PicWallImages[iPicWall])].全景图方向.ToLower() == "front")
                                    {
                                        Pic_Side = "front";
                                    }
                                    else if (ProPicWall[int.Parse(ProBase.PicWallImages[iPicWall])].全景图方向.ToLower() == "back")
                                    {
                                        Pic_Side = "back";
                                    }
                                    else if (ProPicWall[int.Parse(ProBase.PicWallImages[iPicWall])].全景图方向.ToLower() == "left")
                                    {
                                        Pic_Side = "left";
                                    }
                                    else if (ProPicWall[int.Parse(ProBase.PicWallImages[iPicWall])].全景图方向.ToLower() == "right")
                                    {
                                        Pic_Side = "right";
                                    }


                                    File.Copy(ProPicWall[int.Parse(ProBase.PicWallImages[iPicWall])].选择图片文件, path + "\\PicWall" + iPicWall + fileEx);
                                    // As for video walls, id is the project index shunxu, and x
                                    // and y are the centre computed above.
                                    ProBase.PicWallXML.Append("<img u=\"mirarex/PicWall" + iPicWall + fileEx + "\" id=\"" + shunxu + "\" Side=\"" + Pic_Side + "\" Width=\"" + ProPicWall[int.Parse(ProBase.PicWallImages[iPicWall])].X + "\" Height=\"" + ProPicWall[int.Parse(ProBase.PicWallImages[iPicWall])].Y + "\" x=\"" + picPic_X + "\" y=\"" + picPic_Y + "\"/>");
                                }
                            }
                        }
                    }
                    if (File.Exists(path + "\\Pic.xml"))
                    {
                        try
                        {
                            File.Delete(path + "\\Pic.xml");
                        }
                        catch
                        {
                            MessageBox.Show("Pic.xml文件被其他程序占用，无法重新写入！");
                        }
                    }
                    CreateFile(path + "\\Pic.xml", ProBase.PicWallXML.ToString() + "</imgList>");
                    //创建图片墙的XML文件        
                }

                // Hotspots of this panorama are matched through ProHotspot1[...].PanoIndex. Each
                // one produces one <img> string appended to ProBase.HotspotXML, which is wrapped
                // and written as Hotspot.xml after the loop.
                if (ProBase.HotspotImages.Count > 0)
                {
                    //以下是创建XMl文件
                    int havePic = 0;
                    string hotspotPressedUrl = "";
                    string hotspotHoverUrl = "";
                    string hotspotKind = "";
                    string hotspotImageUrl = "";

                    string hotspotHoverFile = "";
                    string hotspotPressedFile = "";
                    // j is the position in HotspotImages and numbers every per-hotspot file:
                    // Hotspot{j}, HotspotO{j}, HotspotD{j}, pribezaImage{j} and close{j}.
                    for (int j = 0; j < ProBase.HotspotImages.Count; j++)
                    {
                        if (ProHotspot1[int.Parse(ProBase.HotspotImages[j])].PanoIndex == shunxu)
                        {
                            //设置热点图片

                            hotspotPressedUrl = "";
                            // The URLs and the kind are cleared for each hotspot. hotspotHoverFile
                            // and hotspotPressedFile are not cleared, but each is read only right
                            // after being set, so an old value never reaches a path.
                            hotspotHoverUrl = "";
                            hotspotKind = "";
                            hotspotImageUrl = "";
                            // The custom-file branch runs when 使用预设图片 is empty, null or "不使用". Any
                            // other value goes to the preset branch further down.
                            if (ProHotspot[int.Parse(ProBase.HotspotImages[j])].使用预设图片 == "" || ProHotspot[int.Parse(ProBase.HotspotImages[j])].使用预设图片 == null || ProHotspot[int.Parse(ProBase.HotspotImages[j])].使用预设图片 == "不使用")
                            {
                                // 设置文件类型 picks the hotspot media. "视频" gives kind "f", "图片" gives
                                // "p" and "Flash" gives "s". Any other value sets nothing, so u
                                // and y are written empty. When the chosen file is missing, the
                                // fallback PNG is used and y stays empty.
                                if (ProHotspot[int.Parse(ProBase.HotspotImages[j])].设置文件类型 == "视频")
                                {
                                    if (ProHotspot[int.Parse(ProBase.HotspotImages[j])].选择视频文件 != "" && ProHotspot[int.Parse(ProBase.HotspotImages[j])].选择视频文件 != null)
                                    {
                                        if (File.Exists(path + "\\Hotspot" + j.ToString() + ".flv"))
                                        {
                                            File.Delete(path + "\\Hotspot" + j.ToString() + ".flv");
                                        }

                                        // There is no try here, so a missing video ends the
                                        // export. The copy is named Hotspot{j}.flv whatever its
                                        // source extension.
                                        File.Copy(ProHotspot[int.Parse(ProBase.HotspotImages[j])].选择视频文件, path + "\\Hotspot" + j + ".flv");
                                        hotspotKind = "f";
                                        hotspotImageUrl = "mirarex/Hotspot" + j + ".flv";
                                    }
                                    else if (havePic == 0)
                                    {
                                        havePic = 1;
                                        // Saves the Image of this hotspot's PHotspot entry in PNG
                                        // form under the shared name. Later fallbacks in the same
                                        // pass point at this file.
                                        PHotspot[int.Parse(ProBase.HotspotImages[j])].Image.Save((path + "\\Hotspot.png").Replace('\\', Path.DirectorySeparatorChar));
                                        hotspotImageUrl = "mirarex/Hotspot.png";
                                    }
                                    else if (havePic == 1)
                                    {
                                        hotspotImageUrl = "mirarex/Hotspot.png";
                                    }
                                }
                                else if (ProHotspot[int.Parse(ProBase.HotspotImages[j])].设置文件类型 == "图片")
                                {
                                    //HotspotImages 中的数字是 ProHotspot、ProHotspot1 与 PHotspot 的下标
                                    //鼠标选中时图片----左

                                    //鼠标离开时图片（正常图片）
                                    if (ProHotspot[int.Parse(ProBase.HotspotImages[j])].鼠标离开时图片 != "" && ProHotspot[int.Parse(ProBase.HotspotImages[j])].鼠标离开时图片 != null)
                                    {
                                        // The rest image is sized to ProHotspot.宽 and 高, while the
                                        // hover and pressed images below are sized to PHotspot's
                                        // Width and Height. These are separate fields. This block
                                        // has no try, so an unreadable file here ends the export.
                                        start = ProHotspot[int.Parse(ProBase.HotspotImages[j])].鼠标离开时图片.LastIndexOf(".");
                                        fileEx = ProHotspot[int.Parse(ProBase.HotspotImages[j])].鼠标离开时图片.Remove(0, start);
                                        if (File.Exists(path + "\\Hotspot" + j.ToString() + fileEx))
                                        {
                                            File.Delete(path + "\\Hotspot" + j.ToString() + fileEx);
                                        }
                                        // kind "p" is set only on this path. When the rest slot is
                                        // instead filled from the hover or pressed image below, y
                                        // is written empty.
                                        hotspotKind = "p";

                                        //判断热点缓存出来时图片的尺寸是否一致不一致就压缩图片
                                        using (Image Image1 = Image.FromFile(ProHotspot[int.Parse(ProBase.HotspotImages[j])].鼠标离开时图片))

                                        if (Image1.Width == ProHotspot[int.Parse(ProBase.HotspotImages[j])].宽 && Image1.Height == ProHotspot[int.Parse(ProBase.HotspotImages[j])].高)
                                            File.Copy(ProHotspot[int.Parse(ProBase.HotspotImages[j])].鼠标离开时图片, path + "\\Hotspot" + j.ToString() + fileEx);
                                        else
                                            CommonFunction.SmallPic(ProHotspot[int.Parse(ProBase.HotspotImages[j])].鼠标离开时图片, //原图文件 
                                                path + "\\Hotspot" + j.ToString() + fileEx, //保存的图片名称
                                                ProHotspot[int.Parse(ProBase.HotspotImages[j])].宽, //设置缩略图的宽度 
                                                ProHotspot[int.Parse(ProBase.HotspotImages[j])].高 //设置缩略图高度 
                                                );

                                        // Like the other numbered files, the name uses j, the
                                        // position in HotspotImages. Hotspots in different passes
                                        // therefore never share a Hotspot{j} name.
                                        hotspotImageUrl = "mirarex/Hotspot" + j.ToString() + fileEx;
                                    }
                                    else
                                    {
                                        //鼠标选中时图片----左

                                        //鼠标选中时图片正常图片（移上去时的图片）
                                        if (ProHotspot[int.Parse(ProBase.HotspotImages[j])].鼠标选中时图片 != null && ProHotspot[int.Parse(ProBase.HotspotImages[j])].鼠标选中时图片 != "")
                                        {
                                            // Without a rest image, the hover image becomes u
                                            // under the Hotspot{j} name. The pressed image is the
                                            // next choice, and the PNG fallback comes last.
                                            start = ProHotspot[int.Parse(ProBase.HotspotImages[j])].鼠标选中时图片.LastIndexOf(".");
                                            fileEx = ProHotspot[int.Parse(ProBase.HotspotImages[j])].鼠标选中时图片.Remove(0, start);
                                            if (File.Exists(path + "\\Hotspot" + j.ToString() + fileEx))
                                            {
                                                File.Delete(path + "\\Hotspot" + j.ToString() + fileEx);
                                            }

                                            //判断热点缓存出来时图片的尺寸是否一致不一致就压缩图片
                                            try
                                            {
                                                using (Image Image1 = Image.FromFile(ProHotspot[int.Parse(ProBase.HotspotImages[j])].鼠标选中时图片))

                                                if (Image1.Width == PHotspot[int.Parse(ProBase.HotspotImages[j])].Width && Image1.Height == PHotspot[int.Parse(ProBase.HotspotImages[j])].Height)
                                                    File.Copy(ProHotspot[int.Parse(ProBase.HotspotImages[j])].鼠标选中时图片, path + "\\Hotspot" + j.ToString() + fileEx);
                                                else
                                                    CommonFunction.SmallPic(ProHotspot[int.Parse(ProBase.HotspotImages[j])].鼠标选中时图片, //原图文件 
                                                        path + "\\Hotspot" + j.ToString() + fileEx, //保存的图片名称
                                                        PHotspot[int.Parse(ProBase.HotspotImages[j])].Width, //设置缩略图的宽度 
                                                        PHotspot[int.Parse(ProBase.HotspotImages[j])].Height //设置缩略图高度 
                                                        );
                                            }
                                            catch
                                            {
                                            }

                                            hotspotImageUrl = "mirarex/Hotspot" + j.ToString() + fileEx;
                                        }
                                        else if (ProHotspot[int.Parse(ProBase.HotspotImages[j])].鼠标按下时图片 != null && ProHotspot[int.Parse(ProBase.HotspotImages[j])].鼠标按下时图片 != "")
                                        {
                                            start = ProHotspot[int.Parse(ProBase.HotspotImages[j])].鼠标按下时图片.LastIndexOf(".");
                                            fileEx = ProHotspot[int.Parse(ProBase.HotspotImages[j])].鼠标按下时图片.Remove(0, start);

                                            if (File.Exists(path + "\\Hotspot" + j.ToString() + fileEx))
                                            {
                                                File.Delete(path + "\\Hotspot" + j.ToString() + fileEx);
                                            }

                                            //判断热点缓存出来时图片的尺寸是否一致不一致就压缩图片
                                            try
                                            {
                                                using (Image Image1 = Image.FromFile(ProHotspot[int.Parse(ProBase.HotspotImages[j])].鼠标按下时图片))

                                                if (Image1.Width == PHotspot[int.Parse(ProBase.HotspotImages[j])].Width && Image1.Height == PHotspot[int.Parse(ProBase.HotspotImages[j])].Height)
                                                    File.Copy(ProHotspot[int.Parse(ProBase.HotspotImages[j])].鼠标按下时图片, path + "\\Hotspot" + j.ToString() + fileEx);
                                                else
                                                    CommonFunction.SmallPic(ProHotspot[int.Parse(ProBase.HotspotImages[j])].鼠标按下时图片, //原图文件 
                                                        path + "\\Hotspot" + j.ToString() + fileEx, //保存的图片名称
                                                        PHotspot[int.Parse(ProBase.HotspotImages[j])].Width, //设置缩略图的宽度 
                                                        PHotspot[int.Parse(ProBase.HotspotImages[j])].Height //设置缩略图高度 
                                                        );
                                            }
                                            catch
                                            {
                                            }

                                            hotspotImageUrl = "mirarex/Hotspot" + j.ToString() + fileEx;
                                        }
                                        else if (havePic == 0)
                                        {
                                            havePic = 1;
                                            PHotspot[int.Parse(ProBase.HotspotImages[j])].Image.Save((path + "\\Hotspot.png").Replace('\\', Path.DirectorySeparatorChar));
                                            hotspotImageUrl = "mirarex/Hotspot.png";
                                        }
                                        else if (havePic == 1)
                                        {
                                            hotspotImageUrl = "mirarex/Hotspot.png";
                                        }
                                    }



                                    //鼠标选中时图片
                                    if (ProHotspot[int.Parse(ProBase.HotspotImages[j])].鼠标选中时图片 != null && ProHotspot[int.Parse(ProBase.HotspotImages[j])].鼠标选中时图片 != "")
                                    {
                                        // The hover image is exported again as HotspotO{j} for u1,
                                        // even when it already became Hotspot{j} above. The same
                                        // picture can therefore be written twice under two names.
                                        start = ProHotspot[int.Parse(ProBase.HotspotImages[j])].鼠标选中时图片.LastIndexOf(".");
                                        fileEx = ProHotspot[int.Parse(ProBase.HotspotImages[j])].鼠标选中时图片.Remove(0, start);

                                        // hotspotHoverFile is the disk name and hotspotHoverUrl the
                                        // XML name for u1.
                                        hotspotHoverFile = "\\HotspotO" + j.ToString() + fileEx;
                                        hotspotHoverUrl = "/HotspotO" + j.ToString() + fileEx;


                                        if (File.Exists(path + hotspotHoverFile))
                                        {
                                            File.Delete(path + hotspotHoverFile);
                                        }
                                        //判断热点缓存出来时图片的尺寸是否一致不一致就压缩图片
                                        try
                                        {
                                            using (Image Image1 = Image.FromFile(ProHotspot[int.Parse(ProBase.HotspotImages[j])].鼠标选中时图片))

                                            if (Image1.Width == PHotspot[int.Parse(ProBase.HotspotImages[j])].Width && Image1.Height == PHotspot[int.Parse(ProBase.HotspotImages[j])].Height)
                                                File.Copy(ProHotspot[int.Parse(ProBase.HotspotImages[j])].鼠标选中时图片, path + hotspotHoverFile);
                                            else
                                                CommonFunction.SmallPic(ProHotspot[int.Parse(ProBase.HotspotImages[j])].鼠标选中时图片, //原图文件 
                                                path + hotspotHoverFile, //保存的图片名称
                                                PHotspot[int.Parse(ProBase.HotspotImages[j])].Width, //设置缩略图的宽度 
                                                PHotspot[int.Parse(ProBase.HotspotImages[j])].Height //设置缩略图高度 
                                                );
                                        }
                                        catch
                                        {
                                        }
                                        hotspotHoverUrl = "mirarex" + hotspotHoverUrl;
                                    }

                                    //鼠标按下时图片
                                    if (ProHotspot[int.Parse(ProBase.HotspotImages[j])].鼠标按下时图片 != null && ProHotspot[int.Parse(ProBase.HotspotImages[j])].鼠标按下时图片 != "")
                                    {
                                        start = ProHotspot[int.Parse(ProBase.HotspotImages[j])].鼠标按下时图片.LastIndexOf(".");
                                        fileEx = ProHotspot[int.Parse(ProBase.HotspotImages[j])].鼠标按下时图片.Remove(0, start);

                                        // hotspotPressedFile is the disk name; u2 is taken from
                                        // hotspotPressedUrl, set a few lines down.
                                        hotspotPressedFile = "\\HotspotD" + j.ToString() + fileEx;

                                        if (File.Exists(path + hotspotPressedFile))
                                        {
                                            File.Delete(path + hotspotPressedFile);
                                        }
                                        //判断热点缓存出来时图片的尺寸是否一致不一致就压缩图片
                                        try
                                        {
                                            using (Image Image1 = Image.FromFile(ProHotspot[int.Parse(ProBase.HotspotImages[j])].鼠标按下时图片))

                                            if (Image1.Width == PHotspot[int.Parse(ProBase.HotspotImages[j])].Width && Image1.Height == PHotspot[int.Parse(ProBase.HotspotImages[j])].Height)
                                                File.Copy(ProHotspot[int.Parse(ProBase.HotspotImages[j])].鼠标按下时图片, path + hotspotPressedFile);
                                            else
                                                CommonFunction.SmallPic(ProHotspot[int.Parse(ProBase.HotspotImages[j])].鼠标按下时图片, //原图文件 
                                                path + hotspotPressedFile, //保存的图片名称
                                                PHotspot[int.Parse(ProBase.HotspotImages[j])].Width, //设置缩略图的宽度 
                                                PHotspot[int.Parse(ProBase.HotspotImages[j])].Height //设置缩略图高度 
                                                );
                                        }
                                        catch
                                        {
                                        }

                                        // The pressed URL is built from the file name directly
                                        // rather than by prefixing a slash form. The result has
                                        // the same shape, for example "mirarex/HotspotD3.png".
                                        hotspotPressedUrl = "mirarex/HotspotD" + j.ToString() + fileEx;

                                    }
                                }
                                else if (ProHotspot[int.Parse(ProBase.HotspotImages[j])].设置文件类型 == "Flash")
                                {
                                    // A Flash hotspot is copied as Hotspot{j}.swf without a try
                                    // and gets kind "s". The fallback PNG is used when no file is
                                    // chosen.
                                    if (ProHotspot[int.Parse(ProBase.HotspotImages[j])].选择Flash文件 != "" && ProHotspot[int.Parse(ProBase.HotspotImages[j])].选择Flash文件 != null)
                                    {
                                        if (File.Exists(path + "\\Hotspot" + j.ToString() + ".swf"))
                                        {
                                            File.Delete(path + "\\Hotspot" + j.ToString() + ".swf");
                                        }
                                        File.Copy(ProHotspot[int.Parse(ProBase.HotspotImages[j])].选择Flash文件, path + "\\Hotspot" + j.ToString() + ".swf");
                                        hotspotKind = "s";
                                        hotspotImageUrl = "mirarex/Hotspot" + j.ToString() + ".swf";
                                    }
                                    else if (havePic == 0)
                                    {
                                        havePic = 1;
                                        PHotspot[int.Parse(ProBase.HotspotImages[j])].Image.Save((path + "\\Hotspot.png").Replace('\\', Path.DirectorySeparatorChar));
                                        hotspotImageUrl = "mirarex/Hotspot.png";
                                    }
                                    else if (havePic == 1)
                                    {
                                        hotspotImageUrl = "mirarex/Hotspot.png";
                                    }
                                }
                            }
                            else
                            {
                                // Preset hotspot: the count comes from MyHotpots row 0, and each
                                // Hotpot{i2} table is compared by name, with the first match
                                // winning. With no match, presetType stays empty, none of the type
                                // branches runs, and u is written empty.
                                int count = int.Parse(ds2.Tables["MyHotpots"].Rows[0]["Hotpots"].ToString());
                                string presetImage = "";//选中状态的图片
                                string presetHoverImage = "";//移上去的图片
                                string presetPressedImage = "";//按下的图片
                                string presetType = "";//类型
                                string presetWidth = "";//宽
                                string presetHeight = "";//高
                                for (int i2 = 0; i2 < count; i2++)
                                {
                                    if (ProHotspot[int.Parse(ProBase.HotspotImages[j])].使用预设图片 == ds2.Tables["Hotpot" + i2].Rows[0]["name"].ToString())
                                    {
                                        presetImage = CommonFunction.ToPhysicalPath(ds2.Tables["Hotpot" + i2].Rows[0]["u"].ToString(), Application.StartupPath);
                                        presetHoverImage = CommonFunction.ToPhysicalPath(ds2.Tables["Hotpot" + i2].Rows[0]["u1"].ToString(), Application.StartupPath);
                                        presetPressedImage = CommonFunction.ToPhysicalPath(ds2.Tables["Hotpot" + i2].Rows[0]["u2"].ToString(), Application.StartupPath);
                                        presetType = ds2.Tables["Hotpot" + i2].Rows[0]["type"].ToString();
                                        presetWidth = ds2.Tables["Hotpot" + i2].Rows[0]["Width"].ToString();
                                        presetHeight = ds2.Tables["Hotpot" + i2].Rows[0]["Height"].ToString();
                                        break;
                                    }
                                }

                                // presetType "2" leads to kind "f", "1" to kind "p" and "3" to
                                // kind "s", as set in the branches below. Any other type writes no
                                // file and leaves u empty.
                                if (presetType == "2")
                                {
                                    if (presetImage != "" && presetImage != null)
                                    {
                                        start = presetImage.LastIndexOf(Path.DirectorySeparatorChar);
                                        if (start > 0)
                                        {
                                            fileEx = presetImage.Remove(0, start + 1);
                                        }
                                        else
                                        {
                                            fileEx = presetImage;
                                        }

                                        if (File.Exists(path + "\\" + fileEx))
                                        {
                                            File.Delete(path + "\\" + fileEx);
                                        }

                                        // No try surrounds this copy, so a missing preset video
                                        // throws out of XmlFun. The file keeps its preset name, so
                                        // hotspots that share a preset also share the output file.
                                        File.Copy(presetImage, path + "\\" + fileEx);
                                        hotspotKind = "f";
                                        hotspotImageUrl = "mirarex/" + fileEx;
                                    }
                                    else if (havePic == 0)
                                    {
                                        havePic = 1;
                                        PHotspot[int.Parse(ProBase.HotspotImages[j])].Image.Save((path + "\\Hotspot.png").Replace('\\', Path.DirectorySeparatorChar));
                                        hotspotImageUrl = "mirarex/Hotspot.png";
                                    }
                                    else if (havePic == 1)
                                    {
                                        hotspotImageUrl = "mirarex/Hotspot.png";
                                    }
                                }
                                else if (presetType == "1")
                                {
                                    if (presetImage != "" && presetImage != null)
                                    {
                                        start = presetImage.LastIndexOf(Path.DirectorySeparatorChar);
                                        if (start > 0)
                                        {
                                            fileEx = presetImage.Remove(0, start + 1);
                                        }
                                        else
                                        {
                                            fileEx = presetImage;
                                        }

                                        if (File.Exists(path + "\\" + fileEx))
                                        {
                                            File.Delete(path + "\\" + fileEx);
                                        }
                                        // kind is set before the copy. This copy has no try
                                        // either, so a failure here ends the export rather than
                                        // just this hotspot.
                                        hotspotKind = "p";
                                        File.Copy(presetImage, path + "\\" + fileEx);
                                        hotspotImageUrl = "mirarex/" + fileEx;
                                    }
                                    else
                                    {
                                        // Without a preset rest image, the hover image and then
                                        // the pressed image serve as u, with y left empty. The PNG
                                        // fallback comes last.
                                        if (presetHoverImage != null && presetHoverImage != "")
                                        {
                                            start = presetHoverImage.LastIndexOf(Path.DirectorySeparatorChar);
                                            if (start > 0)
                                            {
                                                fileEx = presetHoverImage.Remove(0, start + 1);
                                            }
                                            else
                                            {
                                                fileEx = presetHoverImage;
                                            }
                                            if (File.Exists(path + "\\" + fileEx))
                                            {
                                                File.Delete(path + "\\" + fileEx);
                                            }

                                            try
                                            {
                                                File.Copy(presetHoverImage, path + "\\" + fileEx);
                                            }
                                            catch
                                            {
                                            }

                                            hotspotImageUrl = "mirarex/" + fileEx;
                                        }
                                        else if (presetPressedImage != null && presetPressedImage != "")
                                        {
                                            start = presetPressedImage.LastIndexOf(Path.DirectorySeparatorChar);
                                            if (start > 0)
                                            {
                                                fileEx = presetPressedImage.Remove(0, start + 1);
                                            }
                                            else
                                            {
                                                fileEx = presetPressedImage;
                                            }

                                            if (File.Exists(path + "\\" + fileEx))
                                            {
                                                File.Delete(path + "\\" + fileEx);
                                            }
                                            try
                                            {
                                                File.Copy(presetPressedImage, path + "\\" + fileEx);
                                            }
                                            catch
                                            {
                                            }

                                            hotspotImageUrl = "mirarex/" + fileEx;
                                        }
                                        else if (havePic == 0)
                                        {
                                            havePic = 1;
                                            PHotspot[int.Parse(ProBase.HotspotImages[j])].Image.Save((path + "\\Hotspot.png").Replace('\\', Path.DirectorySeparatorChar));
                                            hotspotImageUrl = "mirarex/Hotspot.png";
                                        }
                                        else if (havePic == 1)
                                        {
                                            hotspotImageUrl = "mirarex/Hotspot.png";
                                        }
                                    }

                                    // The preset hover and pressed images keep their file names
                                    // for u1 and u2. When the hover file also served as u, this
                                    // step deletes and rewrites the same file.
                                    if (presetHoverImage != null && presetHoverImage != "")
                                    {
                                        start = presetHoverImage.LastIndexOf(Path.DirectorySeparatorChar);
                                        if (start > 0)
                                        {
                                            fileEx = presetHoverImage.Remove(0, start + 1);
                                        }
                                        else
                                        {
                                            fileEx = presetHoverImage;
                                        }

                                        hotspotHoverFile = "\\" + fileEx;
                                        hotspotHoverUrl = "/" + fileEx;


                                        if (File.Exists(path + hotspotHoverFile))
                                        {
                                            File.Delete(path + hotspotHoverFile);
                                        }

                                        try
                                        {
                                            File.Copy(presetHoverImage, path + hotspotHoverFile);
                                        }
                                        catch
                                        {
                                        }
                                        hotspotHoverUrl = "mirarex" + hotspotHoverUrl;
                                    }

                                    if (presetPressedImage != null && presetPressedImage != "")
                                    {
                                        start = presetPressedImage.LastIndexOf(Path.DirectorySeparatorChar);
                                        if (start > 0)
                                        {
                                            fileEx = presetPressedImage.Remove(0, start + 1);
                                        }
                                        else
                                        {
                                            fileEx = presetPressedImage;
                                        }

                                        hotspotPressedFile = "\\" + fileEx;

                                        if (File.Exists(path + hotspotPressedFile))
                                        {
                                            File.Delete(path + hotspotPressedFile);
                                        }

                                        try
                                        {
                                            File.Copy(presetPressedImage, path + hotspotPressedFile);
                                        }
                                        catch
                                        {
                                        }


                                        // u2 is built straight from the file name, for example
                                        // "mirarex/press.png".
                                        hotspotPressedUrl = "mirarex/" + fileEx;

                                    }

                                }
                                else if (presetType == "3")
                                {
                                    if (presetImage != "" && presetImage != null)
                                    {
                                        start = presetImage.LastIndexOf(Path.DirectorySeparatorChar);
                                        if (start > 0)
                                        {
                                            fileEx = presetImage.Remove(0, start + 1);
                                        }
                                        else
                                        {
                                            fileEx = presetImage;
                                        }

                                        if (File.Exists(path + "\\" + fileEx))
                                        {
                                            File.Delete(path + "\\" + fileEx);
                                        }

                                        File.Copy(presetImage, path + "\\" + fileEx);
                                        hotspotKind = "s";
                                        hotspotImageUrl = "mirarex/" + fileEx;
                                    }
                                    else if (havePic == 0)
                                    {
                                        havePic = 1;
                                        PHotspot[int.Parse(ProBase.HotspotImages[j])].Image.Save((path + "\\Hotspot.png").Replace('\\', Path.DirectorySeparatorChar));
                                        hotspotImageUrl = "mirarex/Hotspot.png";
                                    }
                                    else if (havePic == 1)
                                    {
                                        hotspotImageUrl = "mirarex/Hotspot.png";
                                    }
                                }
                            }

                            //判断热点的座标是不是按照数学方式计算出来的座标
                            int PHotspotX = 0;
                            int PHotspotY = 0;
                            if (ProBase.CurPanoType == 0)
                            {
                                if (ProHotspot1[int.Parse(ProBase.HotspotImages[j])].X > 0.75)
                                {
                                    PHotspotX = System.Convert.ToInt32((ProHotspot1[int.Parse(ProBase.HotspotImages[j])].X - 0.75) * 360.0);
                                }
                                else
                                {
                                    PHotspotX = -System.Convert.ToInt32((0.75 - ProHotspot1[int.Parse(ProBase.HotspotImages[j])].X) * 360.0);
                                }

                                if (ProHotspot1[int.Parse(ProBase.HotspotImages[j])].Y > 0.5)
                                {
                                    PHotspotY = System.Convert.ToInt32((ProHotspot1[int.Parse(ProBase.HotspotImages[j])].Y - 0.5) * 180.0);
                                }
                                else
                                {
                                    PHotspotY = -System.Convert.ToInt32((0.5 - ProHotspot1[int.Parse(ProBase.HotspotImages[j])].Y) * 180.0);
                                }
                            }
                            else
                            {
                                PHotspotY = System.Convert.ToInt32(ProHotspot1[int.Parse(ProBase.HotspotImages[j])].Y);
                                PHotspotX = System.Convert.ToInt32(ProHotspot1[int.Parse(ProBase.HotspotImages[j])].X);
                            }

                            // The linkType codes set below are "0" for a panorama, "1" for a
                            // picture, "2" for a video, "3" for a web address and "4" for Flash.
                            // "100" means no link, or a link whose target is empty. Any other
                            // 链接目标类型 value keeps "100".
                            string linkType = "100";
                            string linkPanoIndex = "";
                            string linkUrl = "";
                            string linkBackImage = "";
                            string closeUrl = "";
                            string closeHoverUrl = "";
                            string closePressedUrl = "";
                            string linkOpenTarget = "";

                            if (ProHotspot[int.Parse(ProBase.HotspotImages[j])].链接目标类型 == "链接全景图")
                            {
                                if (ProHotspot[int.Parse(ProBase.HotspotImages[j])].选择全景图 != "" && ProHotspot[int.Parse(ProBase.HotspotImages[j])].选择全景图 != null)
                                {
                                    linkType = "0";
                                    // If no PanoImages entry matches, linkType stays "0" while i
                                    // is written empty.
                                    for (int panoPos = 0; panoPos < ProBase.PanoImages.Count; panoPos++)
                                    {
                                        // The hotspot stores the whole PanoImages entry, including
                                        // any "|index" suffix, and the match is on the full
                                        // string. The value written is panoPos, the export position,
                                        // which is what the player uses as a <set> id.
                                        if (ProHotspot[int.Parse(ProBase.HotspotImages[j])].选择全景图 == ProBase.PanoImages[panoPos])
                                        {
                                            linkPanoIndex = panoPos.ToString();
                                            break;
                                        }
                                    }

                                }
                                else
                                {
                                    linkType = "100";
                                }
                            }
                            else if (ProHotspot[int.Parse(ProBase.HotspotImages[j])].链接目标类型 == "链接图片")
                            {
                                // SmallPic is given Backwidth × (BackHeight − 25). BuildImage is
                                // given the full Backwidth × BackHeight, BackColor, the output
                                // name pribezaImage{j}.jpg and SmallPic's result. With 400 × 300,
                                // SmallPic gets 400 × 275. None of these calls has a try.
                                if (ProHotspot[int.Parse(ProBase.HotspotImages[j])].链接图片文件 != "" && ProHotspot[int.Parse(ProBase.HotspotImages[j])].链接图片文件 != null)
                                {
                                    linkType = "1";

                                    if (File.Exists(path + "\\pribezaImage" + j + ".jpg"))
                                    {
                                        File.Delete(path + "\\pribezaImage" + j + ".jpg");
                                    }

                                    if (File.Exists(path + "\\close" + j + ".jpg"))
                                    {
                                        File.Delete(path + "\\close" + j + ".jpg");
                                    }

                                    if (File.Exists(path + "\\closeO" + j + ".jpg"))
                                    {
                                        File.Delete(path + "\\closeO" + j + ".jpg");
                                    }

                                    if (File.Exists(path + "\\closeD" + j + ".jpg"))
                                    {
                                        File.Delete(path + "\\closeD" + j + ".jpg");
                                    }

                                    CommonFunction.BuildImage(ProHotspot1[int.Parse(ProBase.HotspotImages[j])].Backwidth, ProHotspot1[int.Parse(ProBase.HotspotImages[j])].BackHeight, ProHotspot1[int.Parse(ProBase.HotspotImages[j])].BackColor, path + "\\pribezaImage" + j + ".jpg", CommonFunction.SmallPic(ProHotspot[int.Parse(ProBase.HotspotImages[j])].链接图片文件, ProHotspot1[int.Parse(ProBase.HotspotImages[j])].Backwidth, ProHotspot1[int.Parse(ProBase.HotspotImages[j])].BackHeight - 25));
                                    // BuildImageClose is called with 0, 1 and 2 for the close,
                                    // closeO and closeD files, which feed close, close1 and
                                    // close2. The O and D suffixes mark hover and pressed files in
                                    // the same way elsewhere in the export.
                                    CommonFunction.BuildImageClose(ProHotspot1[int.Parse(ProBase.HotspotImages[j])].BackColor, path + "\\close" + j + ".jpg", 0);
                                    CommonFunction.BuildImageClose(ProHotspot1[int.Parse(ProBase.HotspotImages[j])].BackColor, path + "\\closeO" + j + ".jpg", 1);
                                    CommonFunction.BuildImageClose(ProHotspot1[int.Parse(ProBase.HotspotImages[j])].BackColor, path + "\\closeD" + j + ".jpg", 2);

                                    linkBackImage = "mirarex/pribezaImage" + j + ".jpg";
                                    closeUrl = "mirarex/close" + j + ".jpg";
                                    closeHoverUrl = "mirarex/closeO" + j + ".jpg";
                                    closePressedUrl = "mirarex/closeD" + j + ".jpg";
                                }
                                else
                                {
                                    linkType = "100";
                                }
                            }
                            else if (ProHotspot[int.Parse(ProBase.HotspotImages[j])].链接目标类型 == "链接视频")
                            {
                                // The linked video keeps its extension, as pribezaVideo{j}. Its
                                // copy sits in a try, but the background and close images built
                                // after it do not.
                                if (ProHotspot[int.Parse(ProBase.HotspotImages[j])].链接视频文件 != "" && ProHotspot[int.Parse(ProBase.HotspotImages[j])].链接视频文件 != null)
                                {
                                    start = ProHotspot[int.Parse(ProBase.HotspotImages[j])].链接视频文件.LastIndexOf(".");
                                    string linkVideoEx = ProHotspot[int.Parse(ProBase.HotspotImages[j])].链接视频文件.Remove(0, start);
                                    if (File.Exists(path + "\\pribezaVideo" + j.ToString() + linkVideoEx))
                                    {
                                        File.Delete(path + "\\pribezaVideo" + j.ToString() + linkVideoEx);
                                    }

                                    try
                                    {
                                        File.Copy(ProHotspot[int.Parse(ProBase.HotspotImages[j])].链接视频文件, path + "\\pribezaVideo" + j.ToString() + linkVideoEx);
                                    }
                                    catch
                                    {
                                    }
                                    linkUrl = "mirarex/pribezaVideo" + j.ToString() + linkVideoEx;

                                    if (File.Exists(path + "\\close" + j + ".jpg"))
                                    {
                                        File.Delete(path + "\\close" + j + ".jpg");
                                    }

                                    if (File.Exists(path + "\\closeO" + j + ".jpg"))
                                    {
                                        File.Delete(path + "\\closeO" + j + ".jpg");
                                    }

                                    if (File.Exists(path + "\\closeD" + j + ".jpg"))
                                    {
                                        File.Delete(path + "\\closeD" + j + ".jpg");
                                    }


                                    // Here BuildImage gets only the size, the colour and the
                                    // output name, with no picture. The same call shape is used
                                    // for Flash links below.
                                    CommonFunction.BuildImage(ProHotspot1[int.Parse(ProBase.HotspotImages[j])].Backwidth, ProHotspot1[int.Parse(ProBase.HotspotImages[j])].BackHeight, ProHotspot1[int.Parse(ProBase.HotspotImages[j])].BackColor, path + "\\pribezaImage" + j + ".jpg");
                                    CommonFunction.BuildImageClose(ProHotspot1[int.Parse(ProBase.HotspotImages[j])].BackColor, path + "\\close" + j + ".jpg", 0);
                                    CommonFunction.BuildImageClose(ProHotspot1[int.Parse(ProBase.HotspotImages[j])].BackColor, path + "\\closeO" + j + ".jpg", 1);
                                    CommonFunction.BuildImageClose(ProHotspot1[int.Parse(ProBase.HotspotImages[j])].BackColor, path + "\\closeD" + j + ".jpg", 2);

                                    linkBackImage = "mirarex/pribezaImage" + j + ".jpg";
                                    linkType = "2";
                                    closeUrl = "mirarex/close" + j + ".jpg";
                                    closeHoverUrl = "mirarex/closeO" + j + ".jpg";
                                    closePressedUrl = "mirarex/closeD" + j + ".jpg";
                                }
                                else
                                {
                                    linkType = "100";
                                }
                            }
                            else if (ProHotspot[int.Parse(ProBase.HotspotImages[j])].链接目标类型 == "链接网址")
                            {
                                if (ProHotspot[int.Parse(ProBase.HotspotImages[j])].链接网址 != "" && ProHotspot[int.Parse(ProBase.HotspotImages[j])].链接网址 != "http://" && ProHotspot[int.Parse(ProBase.HotspotImages[j])].链接网址 != null)
                                {
                                    linkType = "3";
                                    linkUrl = SecurityElement.Escape(ProHotspot[int.Parse(ProBase.HotspotImages[j])].链接网址);

                                    if (ProHotspot[int.Parse(ProBase.HotspotImages[j])].设置打开方式 != "_frame/iframe name")
                                    {
                                        linkOpenTarget = ProHotspot[int.Parse(ProBase.HotspotImages[j])].设置打开方式;
                                    }
                                    else
                                    {
                                        linkOpenTarget = SecurityElement.Escape(ProHotspot[int.Parse(ProBase.HotspotImages[j])].设置打开名称);
                                    }
                                }
                                else
                                {
                                    linkType = "100";
                                }
                            }
                            else if (ProHotspot[int.Parse(ProBase.HotspotImages[j])].链接目标类型 == "链接Flash")
                            {
                                // The Flash target is always named pribezaFlash{j}.swf. Its copy
                                // has no try, so a missing file ends the export.
                                if (ProHotspot[int.Parse(ProBase.HotspotImages[j])].设置Flash文件 != "" && ProHotspot[int.Parse(ProBase.HotspotImages[j])].设置Flash文件 != null)
                                {
                                    if (File.Exists(path + "\\pribezaFlash" + j.ToString() + ".swf"))
                                    {
                                        File.Delete(path + "\\pribezaFlash" + j.ToString() + ".swf");
                                    }
                                    File.Copy(ProHotspot[int.Parse(ProBase.HotspotImages[j])].设置Flash文件, path + "\\pribezaFlash" + j.ToString() + ".swf");
                                    linkUrl = "mirarex/pribezaFlash" + j.ToString() + ".swf";

                                    if (File.Exists(path + "\\close" + j + ".jpg"))
                                    {
                                        File.Delete(path + "\\close" + j + ".jpg");
                                    }

                                    if (File.Exists(path + "\\closeO" + j + ".jpg"))
                                    {
                                        File.Delete(path + "\\closeO" + j + ".jpg");
                                    }

                                    if (File.Exists(path + "\\closeD" + j + ".jpg"))
                                    {
                                        File.Delete(path + "\\closeD" + j + ".jpg");
                                    }

                                    CommonFunction.BuildImage(ProHotspot1[int.Parse(ProBase.HotspotImages[j])].Backwidth, ProHotspot1[int.Parse(ProBase.HotspotImages[j])].BackHeight, ProHotspot1[int.Parse(ProBase.HotspotImages[j])].BackColor, path + "\\pribezaImage" + j + ".jpg");
                                    CommonFunction.BuildImageClose(ProHotspot1[int.Parse(ProBase.HotspotImages[j])].BackColor, path + "\\close" + j + ".jpg", 0);
                                    CommonFunction.BuildImageClose(ProHotspot1[int.Parse(ProBase.HotspotImages[j])].BackColor, path + "\\closeO" + j + ".jpg", 1);
                                    CommonFunction.BuildImageClose(ProHotspot1[int.Parse(ProBase.HotspotImages[j])].BackColor, path + "\\closeD" + j + ".jpg", 2);

                                    linkBackImage = "mirarex/pribezaImage" + j + ".jpg";
                                    linkType = "4";
                                    closeUrl = "mirarex/close" + j + ".jpg";
                                    closeHoverUrl = "mirarex/closeO" + j + ".jpg";
                                    closePressedUrl = "mirarex/closeD" + j + ".jpg";
                                }
                                else
                                {
                                    linkType = "100";
                                }
                            }

                            // 不透明度 is treated as a percentage: 80 gives 0.8. The float is written
                            // with the current culture's decimal separator.
                            float alpha = ProHotspot[int.Parse(ProBase.HotspotImages[j])].不透明度 / 100f;

                            // HotspotXML is a string, so each hotspot creates a new copy of the
                            // whole text built so far. In the entry, t is PHotspotY and p is
                            // PHotspotX; index is the export position i, and i is the linked
                            // panorama's position. w and h are 宽 and 高. Only txt, the web address
                            // and the frame name are escaped.
                            ProBase.HotspotXML = ProBase.HotspotXML + "<img Target=\"" + linkOpenTarget + "\" close=\"" + closeUrl + "\" close1=\"" + closeHoverUrl + "\" close2=\"" + closePressedUrl + "\" u=\"" + hotspotImageUrl + "\" u1=\"" + hotspotHoverUrl + "\"  u2=\"" + hotspotPressedUrl + "\"  backImage=\"" + linkBackImage + "\" Image=\"" + linkUrl + "\" backwidth=\"" + ProHotspot1[int.Parse(ProBase.HotspotImages[j])].Backwidth + "\" backheight=\"" + ProHotspot1[int.Parse(ProBase.HotspotImages[j])].BackHeight + "\" linkType=\"" + linkType + "\"  y=\"" + hotspotKind + "\" i=\"" + linkPanoIndex + "\" index=\"" + i + "\" t=\"" + PHotspotY + "\" p=\"" + PHotspotX + "\" w=\"" + ProHotspot[int.Parse(ProBase.HotspotImages[j])].宽 + "\" h=\"" + ProHotspot[int.Parse(ProBase.HotspotImages[j])].高 + "\" txt=\"" + SecurityElement.Escape(ProHotspot[int.Parse(ProBase.HotspotImages[j])].描述) + "\" alpha=\"" + alpha + "\" />";
                        }
                    }
                }
            }

            // Closed after the loop. A project with no panoramas still gets a file holding the
            // declaration and an empty <address></address>.
            address.Append("</address>");

            //以下是生成导航栏的XML文件
            if (ProBase.RDirectImages.Count > 0)
            {
                // Written once here, after every pass has appended its radars. The deletes inside
                // the loop have already cleared the old file.
                ProBase.DirectXML.Append("</images>");
                CreateFile(path + "\\Radar.xml", ProBase.DirectXML.ToString());
            }
            //导航栏XML文件结束-------

            if (ProBase.MapImages.Count > 0)
            {

                //部份全景图没有挂地图则使用地图管理器的第一个作为默认加载的地图
                if (ProBase.SaveMapImages.Count == 0)
                {
                    // No radar registered a map, so the manager's first image is exported as the
                    // unnumbered map, and Map.xml gets exactly that one <img>.
                    start = ProBase.MapImages[0].LastIndexOf(".");
                    fileEx = ProBase.MapImages[0].Remove(0, start);
                    if (File.Exists(path + "\\map" + fileEx))
                    {
                        File.Delete(path + "\\map" + fileEx);
                    }
                    try
                    {
                        File.Copy(ProBase.MapImages[0], path + "\\map" + fileEx);
                    }
                    catch
                    {
                    }
                    ProBase.Map1XML.Append("<img u=\"mirarex/map" + fileEx + "\"/>");
                }
                //结束
                string myMapScrollshow = "1";
                // Scroll is "0" only when 显示滚动条 is false; in every other case it is "1".
                if (ProMap.显示滚动条 == false)
                {
                    myMapScrollshow = "0";
                }

                // Positions and sizes go through CommonFunction.FixLength with 5 and opacity with
                // 3 before the whole string is hex-encoded by StrToHex. Scroll is "1" unless 显示滚动条
                // is false.
                ProBase.MapXml = CommonFunction.StrToHex("<imgList><img mapx='" + CommonFunction.FixLength(ProMap.X轴.ToString(), 5) + "' mapy='" + CommonFunction.FixLength(ProMap.Y轴.ToString(), 5) + "' width='" + CommonFunction.FixLength(ProMap.宽.ToString(), 5) + "' Scroll='" + myMapScrollshow + "' height='" + CommonFunction.FixLength(ProMap.高.ToString(), 5) + "' mapalpha='" + CommonFunction.FixLength(ProMap.不透明度.ToString(), 3) + "'/></imgList>");

                ProBase.Map1XML.Append("</imgList>");
                CreateFile(path + "\\Map.xml", ProBase.Map1XML.ToString());
            }
            // mirarex.xml is deleted outside any try, so a locked file throws out of the method at
            // this point, and every file after it is left unwritten.
            if (File.Exists(path + "\\mirarex.xml"))
            {
                File.Delete(path + "\\mirarex.xml");
            }

            CreateFile(path + "\\mirarex.xml", address.ToString());

            //创建热点的XML文件
            if (ProBase.HotspotXML != "")
            {
                ProBase.HotspotXML = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><imgList>" + ProBase.HotspotXML + "</imgList>";

                CreateFile(path + "\\Hotspot.xml", ProBase.HotspotXML.ToString());
            }
            // Labels produce one <tag> per Ulabels entry, written to byeTag.xml. id is the label's
            // position, and pid is the export position of its panorama.
            if (ProBase.Ulabels.Count > 0)
            {
                //标签点
                int theShunxu = 0;

                StringBuilder labelStr = new StringBuilder(128);
                labelStr.Append("<?xml version=\"1.0\" encoding=\"utf-8\" ?><data>");

                for (i = 0; i < ProBase.Ulabels.Count; i++)
                {
                    // One label that fails to parse is skipped while the rest are still written;
                    // one whose panorama matches no entry gets pid 0.
                    try
                    {
                        theShunxu = 0;
                        // Parses the project index out of each entry. IndexOf gives -1 for cube
                        // entries, and Remove(0, 0) then leaves the whole string, so "C:\a.jpg|3"
                        // and "3" both give 3. An entry that fails to parse throws into this
                        // label's catch.
                        for (int i3 = 0; i3 < ProBase.PanoImages.Count; i3++)
                        {
                            int pipeIndex = ProBase.PanoImages[i3].IndexOf("|");
                            int shunxu2 = int.Parse(ProBase.PanoImages[i3].Remove(0, pipeIndex + 1));
                            if (shunxu2 == ProLabel[int.Parse(ProBase.Ulabels[i])].全景图顺序)
                            {
                                theShunxu = i3;
                                break;
                            }
                        }
                        int labelx = 0;
                        int labely = 0;

                        //判断热点的座标是不是按照数学方式计算出来的座标
                        if (ProBase.CurPanoType == 0)
                        {
                            // Yaw uses the same mapping as for hotspots, but pitch has the
                            // opposite sign: Y = 0.75 gives −45 here, where a hotspot gets 45.
                            if (ProLabel[int.Parse(ProBase.Ulabels[i])].X > 0.75)
                            {
                                labelx = System.Convert.ToInt32((ProLabel[int.Parse(ProBase.Ulabels[i])].X - 0.75) * 360.0);
                            }
                            else
                            {
                                labelx = -System.Convert.ToInt32((0.75 - ProLabel[int.Parse(ProBase.Ulabels[i])].X) * 360.0);
                            }

                            if (ProLabel[int.Parse(ProBase.Ulabels[i])].Y > 0.5)
                            {
                                labely = -System.Convert.ToInt32((ProLabel[int.Parse(ProBase.Ulabels[i])].Y - 0.5) * 180.0);
                            }
                            else
                            {
                                labely = System.Convert.ToInt32((0.5 - ProLabel[int.Parse(ProBase.Ulabels[i])].Y) * 180.0);
                            }
                        }
                        else
                        {
                            labely = System.Convert.ToInt32(ProLabel[int.Parse(ProBase.Ulabels[i])].Y);
                            labelx = System.Convert.ToInt32(ProLabel[int.Parse(ProBase.Ulabels[i])].X);
                        }

                        string myLabelBackColor = CommonFunction.ConvertColorFormat0x(ProLabel[int.Parse(ProBase.Ulabels[i])].背景颜色);
                        string myLabelFontColor = CommonFunction.ConvertColorFormat0x(ProLabel[int.Parse(ProBase.Ulabels[i])].文字颜色);
                        // The title and content are escaped. The font name is written as it
                        // stands, and the float Size is formatted with the current culture.
                        labelStr.Append("<tag id=\"" + i.ToString() + "\"><id>" + i.ToString() + "</id><pid>" + theShunxu + "</pid><title>" + SecurityElement.Escape(ProLabel[int.Parse(ProBase.Ulabels[i])].标题) + "</title><content>" + SecurityElement.Escape(ProLabel[int.Parse(ProBase.Ulabels[i])].内容) + "</content><pitch>" + labely + "</pitch><yaw>" + labelx + "</yaw><font>" + ProLabel[int.Parse(ProBase.Ulabels[i])].字体.Name + "</font><fontSize>" + ProLabel[int.Parse(ProBase.Ulabels[i])].字体.Size + "</fontSize><frontColor>" + myLabelFontColor + "</frontColor><backColor>" + myLabelBackColor + "</backColor></tag>");

                    }
                    catch
                    {

                    }
                }
                labelStr.Append("</data>");
                // This delete sits outside any try, so a locked byeTag.xml throws out of the
                // method.
                if (File.Exists(path + "\\byeTag.xml"))
                {
                    File.Delete(path + "\\byeTag.xml");
                }
                CreateFile(path + "\\byeTag.xml", labelStr.ToString());
            }
            //设置微缩图
            if (ProBase.ThumImages.Count > 0)
            {
                //创建微缩图
                int theShunxu2 = 0;

                StringBuilder thumStr = new StringBuilder(128);
                thumStr.Append("<?xml version=\"1.0\" encoding=\"utf-8\" ?><images>");

                // Each thumbnail entry is "path|index", and the copy is named by list position.
                // Entry 0, "C:\t\hall.png|2", becomes mirarex\0.png, with index set to the export
                // position of project panorama 2. An entry without a '|' fails to parse and the
                // thumbnail is skipped.
                for (i = 0; i < ProBase.ThumImages.Count; i++)
                {
                    try
                    {
                        int thumbPipeIndex = ProBase.ThumImages[i].IndexOf("|");
                        int shunxu2 = int.Parse(ProBase.ThumImages[i].Remove(0, thumbPipeIndex + 1));
                        string thumPicPath = ProBase.ThumImages[i].Substring(0, thumbPipeIndex);
                        start = thumPicPath.LastIndexOf(".");
                        fileEx = thumPicPath.Remove(0, start);

                        //复制图片
                        try
                        {
                            // Images that are already ProThum.图片宽度 × 图片高度 are copied, and others
                            // are resized by SmallPic. A failure here is silent, and the <img>
                            // entry below is still appended.
                            if (File.Exists(path + "\\" + i + fileEx))
                            {
                                File.Delete(path + "\\" + i + fileEx);
                            }

                            //判断原始图片的尺寸，如果和用户设置的一直则直接复制，否则压缩尺寸
                            using (Image Image1 = Image.FromFile(thumPicPath))
                            if (Image1.Width == ProThum.图片宽度 && Image1.Height == ProThum.图片高度)
                                File.Copy(thumPicPath, path + "\\" + i + fileEx);
                            else
                                CommonFunction.SmallPic(thumPicPath, //原图文件 
                                    path + "\\" + i + fileEx, //保存的图片名称
                                    ProThum.图片宽度, //设置缩略图的宽度 
                                    ProThum.图片高度 //设置缩略图高度 
                                    );

                        }
                        catch
                        {
                        }


                        // index is the export position of the panorama whose project index equals
                        // the thumbnail's; it is 0 when none matches.
                        theShunxu2 = 0;
                        for (int i3 = 0; i3 < ProBase.PanoImages.Count; i3++)
                        {
                            int pipeIndex = ProBase.PanoImages[i3].IndexOf("|");
                            int shunxu3 = int.Parse(ProBase.PanoImages[i3].Remove(0, pipeIndex + 1));
                            if (shunxu3 == shunxu2)
                            {
                                theShunxu2 = i3;
                                break;
                            }
                        }
                        // label is always written empty. source uses the same position-based name
                        // as the file copied above.
                        thumStr.Append("<img label=\"\" source=\"mirarex/" + i + fileEx + "\" index=\"" + theShunxu2 + "\" />");

                    }
                    catch
                    {

                    }
                }
                thumStr.Append("</images>");
                if (File.Exists(path + "\\Thum.xml"))
                {
                    File.Delete(path + "\\Thum.xml");
                }
                CreateFile(path + "\\Thum.xml", thumStr.ToString());
            }

            //检查文本框
            if (ProBase.RTextBox.Count > 0)
            {
                // txt.xml gets one <txt> per text box. k and g are X轴 and Y轴, x is the escaped
                // text, the colours come from ConvertColorFormat0x, and i is fixed at "0". No
                // delete precedes this write.
                ProBase.TxtXml.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
                ProBase.TxtXml.Append("<imgList>");
                for (i = 0; i < ProBase.RTextBox.Count; i++)
                {
                    string myBackColor = CommonFunction.ConvertColorFormat0x(ProText[int.Parse(ProBase.RTextBox[i])].背景颜色);
                    string myFontColor = CommonFunction.ConvertColorFormat0x(ProText[int.Parse(ProBase.RTextBox[i])].文字颜色);
                    float alpha = ProText[int.Parse(ProBase.RTextBox[i])].不透明度 / 100f;
                    ProBase.TxtXml.Append("<txt alpha=\"" + alpha + "\" back=\"" + myBackColor + "\" font=\"" + myFontColor + "\" fontname=\"" + ProText[int.Parse(ProBase.RTextBox[i])].字体.Name + "\" fontSize=\"" + ProText[int.Parse(ProBase.RTextBox[i])].字体.Size + "\" x=\"" + SecurityElement.Escape(ProText[int.Parse(ProBase.RTextBox[i])].文字内容) + "\" k=\"" + ProText[int.Parse(ProBase.RTextBox[i])].X轴 + "\" g=\"" + ProText[int.Parse(ProBase.RTextBox[i])].Y轴 + "\"  width=\"" + ProText[int.Parse(ProBase.RTextBox[i])].宽 + "\" height=\"" + ProText[int.Parse(ProBase.RTextBox[i])].高 + "\" i=\"0\"/>");
                }
                ProBase.TxtXml.Append("</imgList>");
                CreateFile(path + "\\txt.xml", ProBase.TxtXml.ToString());


            }

            //检查按钮、视频、Flash、图片是否有东西需要保存，
            if (ProBase.BButton.Count > 0 || ProBase.VideoFiles.Count > 0 || ProBase.SwfFiles.Count > 0 || ProBase.PicImages.Count > 0 || SoundStatus == "1" || (ProMovie.背景图片 != "" && ProMovie.背景图片 != null))
            {
                //保存按钮到button.xml
                string picKind = "";

                ProBase.ButtonXML.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
                ProBase.ButtonXML.Append("<imgList>");

                // The background entry is appended inside the try, after the copy. Unlike most
                // steps in this method, a failed copy here leaves no entry.
                if (ProMovie.背景图片 != "" && ProMovie.背景图片 != null)
                {
                    start = ProMovie.背景图片.LastIndexOf(".");
                    fileEx = ProMovie.背景图片.Remove(0, start);
                    try
                    {
                        if (File.Exists(path + "\\Movie" + fileEx))
                        {
                            File.Delete(path + "\\Movie" + fileEx);
                        }
                        File.Copy(ProMovie.背景图片, path + "\\Movie" + fileEx);
                        ProBase.ButtonXML.Append("<img u=\"mirarex/Movie" + fileEx + "\" u1=\"\" u2=\"\" alpha=\"1\" x=\"\" k=\"0\" g=\"0\" i=\"0\" At=\"0\" pic=\"p\"/>");
                    }
                    catch
                    {
                    }
                }


                if (SoundStatus == "1")
                {
                    picKind = "p";
                    string soundPlayUrl = "";
                    string soundStopUrl = "";
                    //save播放图片
                    if (ProSound.播放图片文件 != "" && ProSound.播放图片文件 != null)
                    {
                        // The play and stop images are sized to the Sound control's Width and
                        // Height. The Sound.mp3 copy and the sound entry sit inside this
                        // play-image check, so a sound with no play image gets neither.
                        try
                        {
                            start = ProSound.播放图片文件.LastIndexOf(".");
                            fileEx = ProSound.播放图片文件.Remove(0, start);
                            if (File.Exists(path + "\\SoundPlay" + fileEx))
                            {
                                File.Delete(path + "\\SoundPlay" + fileEx);
                            }
                            soundPlayUrl = "mirarex/SoundPlay" + fileEx;

                            using (Image Image1 = Image.FromFile(ProSound.播放图片文件))
                            if (Image1.Width == Sound.Width && Image1.Height == Sound.Height)
                                File.Copy(ProSound.播放图片文件, path + "\\SoundPlay" + fileEx);
                            else
                                CommonFunction.SmallPic(ProSound.播放图片文件, //原图文件 
                                    path + "\\SoundPlay" + fileEx, //保存的图片名称
                                    Sound.Width, //设置缩略图的宽度 
                                    Sound.Height //设置缩略图高度 
                                    );
                        }
                        catch
                        {
                        }

                        if (ProSound.停止播放图片 != "")
                        {
                            try
                            {
                                start = ProSound.停止播放图片.LastIndexOf(".");
                                fileEx = ProSound.停止播放图片.Remove(0, start);
                                if (File.Exists(path + "\\SoundStop" + fileEx))
                                {
                                    File.Delete(path + "\\SoundStop" + fileEx);
                                }
                                soundStopUrl = "mirarex/SoundStop" + fileEx;

                                using (Image Image1 = Image.FromFile(ProSound.停止播放图片))
                                if (Image1.Width == Sound.Width && Image1.Height == Sound.Height)
                                    File.Copy(ProSound.停止播放图片, path + "\\SoundStop" + fileEx);
                                else
                                    CommonFunction.SmallPic(ProSound.停止播放图片, //原图文件 
                                        path + "\\SoundStop" + fileEx, //保存的图片名称
                                        Sound.Width, //设置缩略图的宽度 
                                        Sound.Height //设置缩略图高度 
                                        );
                            }
                            catch
                            {
                            }
                        }


                        if (File.Exists(path + "\\Sound.mp3"))
                        {
                            File.Delete(path + "\\Sound.mp3");
                        }

                        float alpha = ProSound.不透明度 / 100f;
                        // The sound is always named Sound.mp3, whatever its source. The copy has
                        // no try, so a missing file throws out of the method.
                        File.Copy(ProSound.声音文件, path + "\\Sound.mp3");
                        // pic falls back to "0" when the play image step failed before soundPlayUrl
                        // was assigned.
                        if (soundPlayUrl == "")
                        {
                            picKind = "0";
                        }


                        // Type "2", i "12" and At "2" are fixed for the sound entry. u and u2 are
                        // the play and stop images.
                        ProBase.ButtonXML.Append("<img u=\"" + soundPlayUrl + "\"  u1=\"\"  u2=\"" + soundStopUrl + "\" alpha=\"" + alpha + "\" x=\"\" k=\"" + ProSound.X轴 + "\" g=\"" + ProSound.Y轴 + "\"  width=\"" + ProSound.宽 + "\" height=\"" + ProSound.高 + "\" Type=\"2\" i=\"12\" At=\"2\" pic=\"" + picKind + "\"/>");
                    }
                }


                // Buttons are numbered by their position i in BButton: button{i}, buttonO{i} and
                // buttonD{i}, plus pribezaImageb{i}, closeb, closeOb and closeDb for link panels.
                // The trailing b keeps them apart from hotspot files, so hotspot 0 writes
                // close0.jpg while button 0 writes closeb0.jpg.
                for (i = 0; i < ProBase.BButton.Count; i++)
                {
                    //save按钮开始
                    string buttonCommand = ProBase.ConvertType(ProButton[int.Parse(ProBase.BButton[i])].命令方式);
                    string buttonTypeAttr = "1";//保存的类型
                    string restFile = "";//保存的图片1
                    string restUrl = "";//保存的图片2
                    string hoverFile = "";
                    string hoverUrl = "";
                    string pressedFile = "";
                    string pressedUrl = "";

                    picKind = "";
                    // For these two 命令方式 values the button gets Type "2". 显示时图片 becomes u as
                    // button{i}, and 隐藏时图片 becomes u2 as buttonD{i}; both are sized to the BButton
                    // control. Every other button gets Type "1".
                    if (ProButton[int.Parse(ProBase.BButton[i])].命令方式 == "地图显示/隐藏" || ProButton[int.Parse(ProBase.BButton[i])].命令方式 == "微缩图显示/隐藏")
                    {
                        buttonTypeAttr = "2";
                        picKind = "p";

                        if (ProButton[int.Parse(ProBase.BButton[i])].显示时图片 != null && ProButton[int.Parse(ProBase.BButton[i])].显示时图片 != "")
                        {
                            start = ProButton[int.Parse(ProBase.BButton[i])].显示时图片.LastIndexOf(".");
                            fileEx = ProButton[int.Parse(ProBase.BButton[i])].显示时图片.Remove(0, start);
                            restFile = "\\button" + i + fileEx;
                            restUrl = "/button" + i + fileEx;

                            if (File.Exists(path + restFile))
                            {
                                File.Delete(path + restFile);
                            }

                            //判断热点缓存出来时图片的尺寸是否一致不一致就压缩图片
                            try
                            {
                                using (Image Image1 = Image.FromFile(ProButton[int.Parse(ProBase.BButton[i])].显示时图片))

                                if (Image1.Width == BButton[int.Parse(ProBase.BButton[i])].Width && Image1.Height == BButton[int.Parse(ProBase.BButton[i])].Height)
                                    File.Copy(ProButton[int.Parse(ProBase.BButton[i])].显示时图片, path + restFile);
                                else
                                    CommonFunction.SmallPic(ProButton[int.Parse(ProBase.BButton[i])].显示时图片, //原图文件 
                                    path + restFile, //保存的图片名称
                                    BButton[int.Parse(ProBase.BButton[i])].Width, //设置缩略图的宽度 
                                    BButton[int.Parse(ProBase.BButton[i])].Height //设置缩略图高度 
                                    );
                            }
                            catch
                            {
                            }
                            restUrl = "mirarex" + restUrl;
                        }

                        if (ProButton[int.Parse(ProBase.BButton[i])].隐藏时图片 != null && ProButton[int.Parse(ProBase.BButton[i])].隐藏时图片 != "")
                        {
                            start = ProButton[int.Parse(ProBase.BButton[i])].隐藏时图片.LastIndexOf(".");
                            fileEx = ProButton[int.Parse(ProBase.BButton[i])].隐藏时图片.Remove(0, start);
                            pressedFile = "\\buttonD" + i + fileEx;
                            pressedUrl = "/buttonD" + i + fileEx;

                            if (File.Exists(path + pressedFile))
                            {
                                File.Delete(path + pressedFile);
                            }

                            //判断热点缓存出来时图片的尺寸是否一致不一致就压缩图片
                            try
                            {
                                using (Image Image1 = Image.FromFile(ProButton[int.Parse(ProBase.BButton[i])].隐藏时图片))

                                if (Image1.Width == BButton[int.Parse(ProBase.BButton[i])].Width && Image1.Height == BButton[int.Parse(ProBase.BButton[i])].Height)
                                    File.Copy(ProButton[int.Parse(ProBase.BButton[i])].隐藏时图片, path + pressedFile);
                                else
                                    CommonFunction.SmallPic(ProButton[int.Parse(ProBase.BButton[i])].隐藏时图片, //原图文件 
                                    path + pressedFile, //保存的图片名称
                                    BButton[int.Parse(ProBase.BButton[i])].Width, //设置缩略图的宽度 
                                    BButton[int.Parse(ProBase.BButton[i])].Height //设置缩略图高度 
                                    );

                            }
                            catch
                            {
                            }
                            pressedUrl = "mirarex" + pressedUrl;
                        }
                    }
                    else
                    {
                        //设置按钮图片开始
                        if (ProButton[int.Parse(ProBase.BButton[i])].设置文件类型 == "图片")
                        {
                            // Picture buttons export their rest, hover and pressed images as
                            // button{i}, buttonO{i} and buttonD{i}, for u, u1 and u2. Each image
                            // is resized to the BButton control when its size differs.
                            picKind = "p";//分隔一下图片路径和flv路径不让它们出现连带问题
                            //鼠标选中时图片----左
                            if (ProButton[int.Parse(ProBase.BButton[i])].鼠标离开时图片 != null && ProButton[int.Parse(ProBase.BButton[i])].鼠标离开时图片 != "")
                            {
                                start = ProButton[int.Parse(ProBase.BButton[i])].鼠标离开时图片.LastIndexOf(".");
                                fileEx = ProButton[int.Parse(ProBase.BButton[i])].鼠标离开时图片.Remove(0, start);
                                restFile = "\\button" + i + fileEx;
                                restUrl = "/button" + i + fileEx;
                                if (File.Exists(path + restFile))
                                {
                                    File.Delete(path + restFile);
                                }

                                //判断热点缓存出来时图片的尺寸是否一致不一致就压缩图片
                                try
                                {
                                    using (Image Image1 = Image.FromFile(ProButton[int.Parse(ProBase.BButton[i])].鼠标离开时图片))

                                    if (Image1.Width == BButton[int.Parse(ProBase.BButton[i])].Width && Image1.Height == BButton[int.Parse(ProBase.BButton[i])].Height)
                                        File.Copy(ProButton[int.Parse(ProBase.BButton[i])].鼠标离开时图片, path + restFile);
                                    else
                                        CommonFunction.SmallPic(ProButton[int.Parse(ProBase.BButton[i])].鼠标离开时图片, //原图文件 
                                        path + restFile, //保存的图片名称
                                        BButton[int.Parse(ProBase.BButton[i])].Width, //设置缩略图的宽度 
                                        BButton[int.Parse(ProBase.BButton[i])].Height //设置缩略图高度 
                                        );
                                }
                                catch
                                {
                                }

                                restUrl = "mirarex" + restUrl;
                            }



                            if (ProButton[int.Parse(ProBase.BButton[i])].鼠标选中时图片 != null && ProButton[int.Parse(ProBase.BButton[i])].鼠标选中时图片 != "")
                            {
                                start = ProButton[int.Parse(ProBase.BButton[i])].鼠标选中时图片.LastIndexOf(".");
                                fileEx = ProButton[int.Parse(ProBase.BButton[i])].鼠标选中时图片.Remove(0, start);
                                hoverFile = "\\buttonO" + i + fileEx;
                                hoverUrl = "/buttonO" + i + fileEx;
                                if (File.Exists(path + hoverFile))
                                {
                                    File.Delete(path + hoverFile);
                                }

                                //判断热点缓存出来时图片的尺寸是否一致不一致就压缩图片
                                try
                                {
                                    using (Image Image1 = Image.FromFile(ProButton[int.Parse(ProBase.BButton[i])].鼠标选中时图片))

                                    if (Image1.Width == BButton[int.Parse(ProBase.BButton[i])].Width && Image1.Height == BButton[int.Parse(ProBase.BButton[i])].Height)
                                        File.Copy(ProButton[int.Parse(ProBase.BButton[i])].鼠标选中时图片, path + hoverFile);
                                    else
                                        CommonFunction.SmallPic(ProButton[int.Parse(ProBase.BButton[i])].鼠标选中时图片, //原图文件 
                                        path + hoverFile, //保存的图片名称
                                        BButton[int.Parse(ProBase.BButton[i])].Width, //设置缩略图的宽度 
                                        BButton[int.Parse(ProBase.BButton[i])].Height //设置缩略图高度 
                                        );
                                }
                                catch
                                {
                                }

                                hoverUrl = "mirarex" + hoverUrl;
                            }
                            //鼠标选中时图片----右


                            //鼠标按下时图片
                            if (ProButton[int.Parse(ProBase.BButton[i])].鼠标按下时图片 != null && ProButton[int.Parse(ProBase.BButton[i])].鼠标按下时图片 != "")
                            {
                                start = ProButton[int.Parse(ProBase.BButton[i])].鼠标按下时图片.LastIndexOf(".");
                                fileEx = ProButton[int.Parse(ProBase.BButton[i])].鼠标按下时图片.Remove(0, start);
                                pressedFile = "\\buttonD" + i + fileEx;
                                pressedUrl = "/buttonD" + i + fileEx;
                                if (File.Exists(path + pressedFile))
                                {
                                    File.Delete(path + pressedFile);
                                }

                                //判断热点缓存出来时图片的尺寸是否一致不一致就压缩图片
                                try
                                {
                                    using (Image Image1 = Image.FromFile(ProButton[int.Parse(ProBase.BButton[i])].鼠标按下时图片))

                                    if (Image1.Width == BButton[int.Parse(ProBase.BButton[i])].Width && Image1.Height == BButton[int.Parse(ProBase.BButton[i])].Height)
                                        File.Copy(ProButton[int.Parse(ProBase.BButton[i])].鼠标按下时图片, path + pressedFile);
                                    else
                                        CommonFunction.SmallPic(ProButton[int.Parse(ProBase.BButton[i])].鼠标按下时图片, //原图文件 
                                        path + pressedFile, //保存的图片名称
                                        BButton[int.Parse(ProBase.BButton[i])].Width, //设置缩略图的宽度 
                                        BButton[int.Parse(ProBase.BButton[i])].Height //设置缩略图高度 
                                        );
                                }
                                catch
                                {
                                }
                                pressedUrl = "mirarex" + pressedUrl;
                            }
                        }
                        else if (ProButton[int.Parse(ProBase.BButton[i])].设置文件类型 == "Flash")
                        {
                            // Flash buttons always get the .swf name and kind "s". Video buttons
                            // keep their extension and get "f". Neither copy is wrapped in a try.
                            if (ProButton[int.Parse(ProBase.BButton[i])].选择Flash文件 != "" && ProButton[int.Parse(ProBase.BButton[i])].选择Flash文件 != null)
                            {
                                if (File.Exists(path + "\\button" + i + ".swf"))
                                {
                                    File.Delete(path + "\\button" + i + ".swf");
                                }
                                File.Copy(ProButton[int.Parse(ProBase.BButton[i])].选择Flash文件, path + "\\button" + i + ".swf");
                                restUrl = "mirarex/button" + i + ".swf";
                                picKind = "s";
                            }
                        }
                        else if (ProButton[int.Parse(ProBase.BButton[i])].设置文件类型 == "视频")
                        {
                            if (ProButton[int.Parse(ProBase.BButton[i])].视频文件 != "" && ProButton[int.Parse(ProBase.BButton[i])].视频文件 != null)
                            {
                                start = ProButton[int.Parse(ProBase.BButton[i])].视频文件.LastIndexOf(".");
                                fileEx = ProButton[int.Parse(ProBase.BButton[i])].视频文件.Remove(0, start);
                                if (File.Exists(path + "\\button" + i + fileEx))
                                {
                                    File.Delete(path + "\\button" + i + fileEx);
                                }
                                File.Copy(ProButton[int.Parse(ProBase.BButton[i])].视频文件, path + "\\button" + i + fileEx);
                                restUrl = "mirarex/button" + i + fileEx;
                                picKind = "f";
                            }
                        }
                        //设置按钮图片结束
                    }                    
                    //设置右键链接全景图
                    string rightMenuLinkPano = "";
                    // A button linking to a panorama gets link="n", where n is the export position
                    // of the first PanoImages entry equal to 选择全景图. With no target, the command
                    // becomes "0". With a target that matches nothing, the command is kept and
                    // link is left out.
                    if (ProButton[int.Parse(ProBase.BButton[i])].命令方式 == "链接全景图")
                    {
                        if (ProButton[int.Parse(ProBase.BButton[i])].选择全景图 != "" && ProButton[int.Parse(ProBase.BButton[i])].选择全景图 != null)
                        {
                            for (int iLinkPano = 0; iLinkPano < ProBase.PanoImages.Count; iLinkPano++)
                            {
                                if (ProButton[int.Parse(ProBase.BButton[i])].选择全景图 == ProBase.PanoImages[iLinkPano])
                                {
                                    rightMenuLinkPano = "link=\"" + iLinkPano + "\" ";
                                    break;
                                }
                            }
                        }
                        else
                        {
                            buttonCommand = "0";
                        }
                    }
                    // A button without a u file gets pic "0"; for example, a Flash button whose
                    // file is not set.
                    if (restUrl == "")
                    {
                        picKind = "0";
                    }
                    string linkUrl = "";
                    string linkBackImage = "";
                    string closeUrl = "";
                    string closeHoverUrl = "";
                    string closePressedUrl = "";
                    string linkOpenTarget = "";

                    // Picture, video and Flash links build the same background and three close
                    // images as hotspot links, under the b-suffixed names. Web links only set
                    // Image and Target. An empty target turns the command into "0".
                    if (ProButton[int.Parse(ProBase.BButton[i])].命令方式 == "链接图片")
                    {
                        if (ProButton[int.Parse(ProBase.BButton[i])].选择图片文件 != "" && ProButton[int.Parse(ProBase.BButton[i])].选择图片文件 != null)
                        {
                            if (File.Exists(path + "\\pribezaImageb" + i + ".jpg"))
                            {
                                File.Delete(path + "\\pribezaImageb" + i + ".jpg");
                            }

                            if (File.Exists(path + "\\closeb" + i + ".jpg"))
                            {
                                File.Delete(path + "\\closeb" + i + ".jpg");
                            }

                            if (File.Exists(path + "\\closeOb" + i + ".jpg"))
                            {
                                File.Delete(path + "\\closeOb" + i + ".jpg");
                            }

                            if (File.Exists(path + "\\closeDb" + i + ".jpg"))
                            {
                                File.Delete(path + "\\closeDb" + i + ".jpg");
                            }

                            // With a Backwidth of 300 and a BackHeight of 200, the picture passed
                            // to SmallPic is sized 300 × 175 and placed into the 300 × 200
                            // background call.
                            CommonFunction.BuildImage(ProButton1[int.Parse(ProBase.BButton[i])].Backwidth, ProButton1[int.Parse(ProBase.BButton[i])].BackHeight, ProButton1[int.Parse(ProBase.BButton[i])].BackColor, path + "\\pribezaImageb" + i + ".jpg", CommonFunction.SmallPic(ProButton[int.Parse(ProBase.BButton[i])].选择图片文件, ProButton1[int.Parse(ProBase.BButton[i])].Backwidth, ProButton1[int.Parse(ProBase.BButton[i])].BackHeight - 25));
                            CommonFunction.BuildImageClose(ProButton1[int.Parse(ProBase.BButton[i])].BackColor, path + "\\closeb" + i + ".jpg", 0);
                            CommonFunction.BuildImageClose(ProButton1[int.Parse(ProBase.BButton[i])].BackColor, path + "\\closeOb" + i + ".jpg", 1);
                            CommonFunction.BuildImageClose(ProButton1[int.Parse(ProBase.BButton[i])].BackColor, path + "\\closeDb" + i + ".jpg", 2);

                            linkBackImage = "mirarex/pribezaImageb" + i + ".jpg";
                            closeUrl = "mirarex/closeb" + i + ".jpg";
                            closeHoverUrl = "mirarex/closeOb" + i + ".jpg";
                            closePressedUrl = "mirarex/closeDb" + i + ".jpg";
                        }
                        else
                        {
                            buttonCommand = "0";
                        }
                    }
                    if (ProButton[int.Parse(ProBase.BButton[i])].命令方式 == "链接视频")
                    {
                        if (ProButton[int.Parse(ProBase.BButton[i])].选择视频文件 != "" && ProButton[int.Parse(ProBase.BButton[i])].选择视频文件 != null)
                        {
                            start = ProButton[int.Parse(ProBase.BButton[i])].选择视频文件.LastIndexOf(".");
                            string linkVideoEx = ProButton[int.Parse(ProBase.BButton[i])].选择视频文件.Remove(0, start);
                            if (File.Exists(path + "\\pribezaVideob" + i.ToString() + linkVideoEx))
                            {
                                File.Delete(path + "\\pribezaVideob" + i.ToString() + linkVideoEx);
                            }

                            try
                            {
                                File.Copy(ProButton[int.Parse(ProBase.BButton[i])].选择视频文件, path + "\\pribezaVideob" + i.ToString() + linkVideoEx);
                            }
                            catch
                            {
                            }

                            linkUrl = "mirarex/pribezaVideob" + i.ToString() + linkVideoEx;


                            if (File.Exists(path + "\\closeb" + i + ".jpg"))
                            {
                                File.Delete(path + "\\closeb" + i + ".jpg");
                            }

                            if (File.Exists(path + "\\closeOb" + i + ".jpg"))
                            {
                                File.Delete(path + "\\closeOb" + i + ".jpg");
                            }

                            if (File.Exists(path + "\\closeDb" + i + ".jpg"))
                            {
                                File.Delete(path + "\\closeDb" + i + ".jpg");
                            }

                            CommonFunction.BuildImage(ProButton1[int.Parse(ProBase.BButton[i])].Backwidth, ProButton1[int.Parse(ProBase.BButton[i])].BackHeight, ProButton1[int.Parse(ProBase.BButton[i])].BackColor, path + "\\pribezaImageb" + i + ".jpg");
                            CommonFunction.BuildImageClose(ProButton1[int.Parse(ProBase.BButton[i])].BackColor, path + "\\closeb" + i + ".jpg", 0);
                            CommonFunction.BuildImageClose(ProButton1[int.Parse(ProBase.BButton[i])].BackColor, path + "\\closeOb" + i + ".jpg", 1);
                            CommonFunction.BuildImageClose(ProButton1[int.Parse(ProBase.BButton[i])].BackColor, path + "\\closeDb" + i + ".jpg", 2);

                            linkBackImage = "mirarex/pribezaImageb" + i + ".jpg";
                            closeUrl = "mirarex/closeb" + i + ".jpg";
                            closeHoverUrl = "mirarex/closeOb" + i + ".jpg";
                            closePressedUrl = "mirarex/closeDb" + i + ".jpg";
                        }
                        else
                        {
                            buttonCommand = "0";
                        }
                    }
                    if (ProButton[int.Parse(ProBase.BButton[i])].命令方式 == "链接网址")
                    {
                        if (ProButton[int.Parse(ProBase.BButton[i])].设置链接网址 != "" && ProButton[int.Parse(ProBase.BButton[i])].设置链接网址 != "http://" && ProButton[int.Parse(ProBase.BButton[i])].设置链接网址 != null)
                        {
                            // The address and the iframe name are escaped. Any other 设置打开方式 value
                            // is written as it stands.
                            linkUrl = SecurityElement.Escape(ProButton[int.Parse(ProBase.BButton[i])].设置链接网址);

                            if (ProButton[int.Parse(ProBase.BButton[i])].设置打开方式 != "_frame/iframe name")
                            {
                                linkOpenTarget = ProButton[int.Parse(ProBase.BButton[i])].设置打开方式;
                            }
                            else
                            {
                                linkOpenTarget = SecurityElement.Escape(ProButton[int.Parse(ProBase.BButton[i])].设置打开名称);
                            }
                        }
                        else
                        {
                            buttonCommand = "0";
                        }
                    }
                    if (ProButton[int.Parse(ProBase.BButton[i])].命令方式 == "链接Flash")
                    {
                        if (ProButton[int.Parse(ProBase.BButton[i])].设置Flash文件 != "" && ProButton[int.Parse(ProBase.BButton[i])].设置Flash文件 != null)
                        {
                            if (File.Exists(path + "\\pribezaFlashb" + i.ToString() + ".swf"))
                            {
                                File.Delete(path + "\\pribezaFlashb" + i.ToString() + ".swf");
                            }
                            File.Copy(ProButton[int.Parse(ProBase.BButton[i])].设置Flash文件, path + "\\pribezaFlashb" + i.ToString() + ".swf");
                            linkUrl = "mirarex/pribezaFlashb" + i.ToString() + ".swf";


                            if (File.Exists(path + "\\closeb" + i + ".jpg"))
                            {
                                File.Delete(path + "\\closeb" + i + ".jpg");
                            }

                            if (File.Exists(path + "\\closeOb" + i + ".jpg"))
                            {
                                File.Delete(path + "\\closeOb" + i + ".jpg");
                            }

                            if (File.Exists(path + "\\closeDb" + i + ".jpg"))
                            {
                                File.Delete(path + "\\closeDb" + i + ".jpg");
                            }

                            CommonFunction.BuildImage(ProButton1[int.Parse(ProBase.BButton[i])].Backwidth, ProButton1[int.Parse(ProBase.BButton[i])].BackHeight, ProButton1[int.Parse(ProBase.BButton[i])].BackColor, path + "\\pribezaImageb" + i + ".jpg");
                            CommonFunction.BuildImageClose(ProButton1[int.Parse(ProBase.BButton[i])].BackColor, path + "\\closeb" + i + ".jpg", 0);
                            CommonFunction.BuildImageClose(ProButton1[int.Parse(ProBase.BButton[i])].BackColor, path + "\\closeOb" + i + ".jpg", 1);
                            CommonFunction.BuildImageClose(ProButton1[int.Parse(ProBase.BButton[i])].BackColor, path + "\\closeDb" + i + ".jpg", 2);

                            linkBackImage = "mirarex/pribezaImageb" + i + ".jpg";
                            closeUrl = "mirarex/closeb" + i + ".jpg";
                            closeHoverUrl = "mirarex/closeOb" + i + ".jpg";
                            closePressedUrl = "mirarex/closeDb" + i + ".jpg";
                        }
                        else
                        {
                            buttonCommand = "0";
                        }
                    }

                    int myButtonBackwidth = 0;
                    int myButtonBackheight = 0;
                    // When the ProButton1 slot is null, backwidth and backheight are written as 0.
                    if (ProButton1[int.Parse(ProBase.BButton[i])] == null)
                    {
                        myButtonBackwidth = 0;
                    }
                    else
                    {
                        myButtonBackwidth = ProButton1[int.Parse(ProBase.BButton[i])].Backwidth;
                    }


                    if (ProButton1[int.Parse(ProBase.BButton[i])] == null)
                    {
                        myButtonBackheight = 0;
                    }
                    else
                    {
                        myButtonBackheight = ProButton1[int.Parse(ProBase.BButton[i])].BackHeight;
                    }


                    // 不透明度 is a percentage, as for hotspots: 80 gives 0.8.
                    float alpha = ProButton[int.Parse(ProBase.BButton[i])].不透明度 / 100f;
                    // k and g are X轴 and Y轴, x is the escaped 表述, i is the command code and At is
                    // "2". When the link attribute is set, it already ends in a space, so pic
                    // follows it with correct spacing.
                    ProBase.ButtonXML.Append("<img backImage=\"" + linkBackImage + "\" Image=\"" + linkUrl + "\" backwidth=\"" + myButtonBackwidth + "\" backheight=\"" + myButtonBackheight + "\" Target=\"" + linkOpenTarget + "\" close=\"" + closeUrl + "\" close1=\"" + closeHoverUrl + "\" close2=\"" + closePressedUrl + "\" u=\"" + restUrl + "\" u1=\"" + hoverUrl + "\"  u2=\"" + pressedUrl + "\" alpha=\"" + alpha + "\" x=\"" + SecurityElement.Escape(ProButton[int.Parse(ProBase.BButton[i])].表述) + "\" k=\"" + ProButton[int.Parse(ProBase.BButton[i])].X轴 + "\" g=\"" + ProButton[int.Parse(ProBase.BButton[i])].Y轴 + "\" width=\"" + ProButton[int.Parse(ProBase.BButton[i])].宽度 + "\" height=\"" + ProButton[int.Parse(ProBase.BButton[i])].高度 + "\" Type=\"" + buttonTypeAttr + "\" i=\"" + buttonCommand + "\" At=\"2\" " + rightMenuLinkPano + "pic=\"" + picKind + "\"/>");
                }


                // Pictures, Flash files and videos are numbered by list position, as Pic{i},
                // Flash{i}.swf and Video{i}. Each gets Type "0", i "0" and At "1", with pic "p",
                // "s" or "f". None of these steps has a try, so a missing file stops the export.
                for (i = 0; i < ProBase.PicImages.Count; i++)
                {
                    if (ProPic[int.Parse(ProBase.PicImages[i])].图片文件 != "" && ProPic[int.Parse(ProBase.PicImages[i])].图片文件 != null)
                    {
                        start = ProPic[int.Parse(ProBase.PicImages[i])].图片文件.LastIndexOf(".");
                        fileEx = ProPic[int.Parse(ProBase.PicImages[i])].图片文件.Remove(0, start);

                        float alpha = ProPic[int.Parse(ProBase.PicImages[i])].不透明度 / 100f;
                        if (File.Exists(path + "\\Pic" + i + fileEx))
                        {
                            File.Delete(path + "\\Pic" + i + fileEx);
                        }

                        //判断热点缓存出来时图片的尺寸是否一致不一致就压缩图片
                        using (Image Image1 = Image.FromFile(ProPic[int.Parse(ProBase.PicImages[i])].图片文件))

                        if (Image1.Width == ProPic[int.Parse(ProBase.PicImages[i])].宽 && Image1.Height == ProPic[int.Parse(ProBase.PicImages[i])].高)
                            File.Copy(ProPic[int.Parse(ProBase.PicImages[i])].图片文件, path + "\\Pic" + i + fileEx);
                        else
                            CommonFunction.SmallPic(ProPic[int.Parse(ProBase.PicImages[i])].图片文件, //原图文件 
                            path + "\\Pic" + i + fileEx, //保存的图片名称
                            ProPic[int.Parse(ProBase.PicImages[i])].宽, //设置缩略图的宽度 
                            ProPic[int.Parse(ProBase.PicImages[i])].高 //设置缩略图高度 
                            );
                        ProBase.ButtonXML.Append("<img u=\"mirarex/Pic" + i + fileEx + "\"  u1=\"\" u2=\"\" alpha=\"" + alpha + "\" x=\"\" k=\"" + ProPic[int.Parse(ProBase.PicImages[i])].X轴 + "\" g=\"" + ProPic[int.Parse(ProBase.PicImages[i])].Y轴 + "\" width=\"" + ProPic[int.Parse(ProBase.PicImages[i])].宽 + "\" height=\"" + ProPic[int.Parse(ProBase.PicImages[i])].高 + "\" Type=\"0\" i=\"0\" At=\"1\" pic=\"p\"/>");
                    }
                }


                for (i = 0; i < ProBase.SwfFiles.Count; i++)
                {
                    if (ProSwf[int.Parse(ProBase.SwfFiles[i])].Flash文件 != "" && ProSwf[int.Parse(ProBase.SwfFiles[i])].Flash文件 != null)
                    {
                        float alpha = ProSwf[int.Parse(ProBase.SwfFiles[i])].不透明度 / 100f;
                        if (File.Exists(path + "\\Flash" + i + ".swf"))
                        {
                            File.Delete(path + "\\Flash" + i + ".swf");
                        }
                        // Flash files are always named .swf, whatever their source extension,
                        // while pictures and videos keep theirs.
                        File.Copy(ProSwf[int.Parse(ProBase.SwfFiles[i])].Flash文件, path + "\\Flash" + i + ".swf");                        

                        ProBase.ButtonXML.Append("<img u=\"mirarex/Flash" + i + ".swf\"  u1=\"\" u2=\"\" alpha=\"" + alpha + "\" x=\"\" k=\"" + ProSwf[int.Parse(ProBase.SwfFiles[i])].X轴 + "\" g=\"" + ProSwf[int.Parse(ProBase.SwfFiles[i])].Y轴 + "\" width=\"" + ProSwf[int.Parse(ProBase.SwfFiles[i])].宽 + "\" height=\"" + ProSwf[int.Parse(ProBase.SwfFiles[i])].高 + "\" Type=\"0\" i=\"0\" At=\"1\" pic=\"s\"/>");

                    }
                }

                for (i = 0; i < ProBase.VideoFiles.Count; i++)
                {
                    if (ProVideo[int.Parse(ProBase.VideoFiles[i])].视频文件 != "" && ProVideo[int.Parse(ProBase.VideoFiles[i])].视频文件 != null)
                    {
                        start = ProVideo[int.Parse(ProBase.VideoFiles[i])].视频文件.LastIndexOf(".");
                        fileEx = ProVideo[int.Parse(ProBase.VideoFiles[i])].视频文件.Remove(0, start);
                        float alpha = ProVideo[int.Parse(ProBase.VideoFiles[i])].不透明度 / 100f;
                        if (File.Exists(path + "\\Video" + i + fileEx))
                        {
                            File.Delete(path + "\\Video" + i + fileEx);
                        }
                        File.Copy(ProVideo[int.Parse(ProBase.VideoFiles[i])].视频文件, path + "\\Video" + i + fileEx);

                        ProBase.ButtonXML.Append("<img u=\"mirarex/Video" + i + fileEx +
                                                 "\"  u1=\"\" u2=\"\" alpha=\"" + alpha + "\" x=\"\" k=\"" + ProVideo[int.Parse(ProBase.VideoFiles[i])].X轴 + "\" g=\"" + ProVideo[int.Parse(ProBase.VideoFiles[i])].Y轴 + "\" width=\"" + ProVideo[int.Parse(ProBase.VideoFiles[i])].宽 + "\" height=\"" + ProVideo[int.Parse(ProBase.VideoFiles[i])].高 + "\" Type=\"0\" i=\"0\" At=\"1\" pic=\"f\"/>");
                        
                    }
                }                
                // ButtonXML is closed and written only inside this block. With none of the listed
                // content present, no button.xml is written.
                ProBase.ButtonXML.Append("</imgList>");
                CreateFile(path + "\\button.xml", ProBase.ButtonXML.ToString());//创建XML文件

            }
        }
    }
}
