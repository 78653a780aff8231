/*
 * Exports tours by calling MainForm's export handlers through reflection, answering the save
 * dialog and any message box, then checks the files written under the tour's out folder. NewTour,
 * Picture and Place build a tour on the UI thread through Ui.Run, and Export drives one export.
 * The Lazy tours Tour9 and TourTexts are built and exported on their first Value, and several
 * tests then read the same output, so those tests must not change it. The remaining tests each
 * build their own tour in a folder named after them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace DockSample.Tests
{
    /// <summary>
    /// Exports through the two toolbar buttons, answering the save dialog as a user types a path.
    /// </summary>
    public class ExportTests
    {
        static object Call(object target, string name, params object[] args)
        {
            // Looks up an instance method by name, public or not, on the target's runtime type and
            // invokes it, so MainForm's private click handlers can be run with a null sender.
            return target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
        }

        /// <summary>File, New, in a fresh folder; returns the folder.</summary>
        static string NewTour(string name)
        {
            // Each tour gets its own folder under the temp path, and any folder left by an earlier
            // run is deleted so that stale exports cannot satisfy the assertions.
            string dir = Path.Combine(Path.GetTempPath(), "ExportTests", name);
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            // The out subfolder must exist before Export types a path into it.
            Directory.CreateDirectory(Path.Combine(dir, "out"));
            Ui.Run(() =>
            {
                // The new-project handler runs for every tour, so each test starts from an empty
                // project and not from the one the previous test left behind.
                Call(Ui.Form, "newToolStripMenuItem_Click", null, EventArgs.Empty);
            });
            return dir;
        }

        static string Picture(string dir, string name)
        {
            string file = Path.Combine(dir, name);
            // An 80×40 blank bitmap saved as JPEG gives every panorama and picture a real image
            // file to load and copy.
            using (var b = new Bitmap(80, 40)) b.Save(file, System.Drawing.Imaging.ImageFormat.Jpeg);
            return file;
        }

        static void Place(DummyDoc doc, int tool, int x, int y)
        {
            // The tool number goes into ProBase.intCursor before the mouse-down, and the handler
            // reads it to decide what to place at x, y on panel2.
            ProBase.intCursor = tool;
            Call(doc, "panel2_MouseDown", doc.panel2, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        /// <summary>
        /// Clicks the export button, types dir/out/tour.swf into the save dialog and returns the
        /// messages shown (none after a good export).
        /// </summary>
        static List<string> Export(string dir, string button)
        {
            // The Save As handler is queued first, then the message box handler, and only then is
            // the button's handler run.
            var said = new List<string>();
            bool finished = false;
            DateTime? seen = null;
            Ui.CloseNextModal(f =>
            {
                // Any window other than the Save As dialog is declined by returning false.
                if (f.Text != "Save As") return false;
                // As in Dialogs.PickFile: Mono's file view is still busy for a moment after opening.
                seen = seen ?? DateTime.Now;
                // The first call records the time, and the callback keeps returning false until a
                // second has passed since then.
                if (DateTime.Now - seen < TimeSpan.FromSeconds(1)) return false;
                // The editable DropDown combo box is the file-name field, and the whole path
                // dir/out/tour.swf is typed into it.
                f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = Path.Combine(dir, "out", "tour.swf");
                f.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
                return true;
            });
            Ui.CloseNextModal(f =>
            {
                // Before the export returns, only a MessageBoxForm is taken. Once finished is set,
                // the handler returns true for the next window it sees without closing it or
                // recording it.
                if (finished || f.GetType().Name != "MessageBoxForm") return finished;
                // Only the first message box is recorded, because the handler returns true after
                // closing it.
                said.Add(Ui.Said(f));
                f.Close();
                return true;
            });
            Ui.Run(() => Call(Ui.Form, button, null, EventArgs.Empty));
            // Set after the handler returns so that the message box handler stops collecting from
            // windows opened by later code.
            finished = true;
            return said;
        }

        static string Read(string dir, string file)
        {
            return File.ReadAllText(Path.Combine(dir, "out", file));
        }

        [Fact]
        public void WithoutPanoramaBothButtonsSayThereIsNone()
        {
            NewTour("none");
            // Both export buttons are tried on the same empty tour, each with its own queued
            // handler for the message it shows.
            foreach (string button in new[] { "toolSwf_Click", "toolFlash_Click" })
            {
                string said = null;
                Ui.CloseNextModal(f => { said = Ui.Said(f); f.Close(); return true; });
                Ui.Run(() => Call(Ui.Form, button, null, EventArgs.Empty));
                Assert.Contains("没有全景图", said);
            }
        }

        [Fact]
        public void HexAndFixedLengthStringsKeepEveryDigit()
        {
            // Each character becomes two uppercase hex digits, newline included: 'a' gives 61,
            // '\n' gives 0A and 'b' gives 62.
            Assert.Equal("610A62", CommonFunction.StrToHex("a\nb"));
            // FixLength pads with leading zeros to the given total length, and a minus sign counts
            // in that length: "-5" at 9 gives "-" followed by eight digits.
            Assert.Equal(new[] { "00000005", "-00000005" }, new[] { CommonFunction.FixLength("5", 8), CommonFunction.FixLength("-5", 9) });
        }

        [Fact]
        public void PictureLinkWhoseWindowCannotBeDrawnIsReported()
        {
            string dir = NewTour("linkwindow");
            string p1 = Picture(dir, "p1.jpg"), pic = Picture(dir, "pic.jpg");
            Ui.Run(() =>
            {
                MainForm.m_solutionExplorer.AddPano(p1);
                MainForm.m_solutionExplorer.SelectNode(MainForm.m_solutionExplorer.treeNode1.Nodes[0]);
                Place(MainForm.dummyDoc1, 7, 10, 10);
                // The picture window's size dialog was cancelled: the window is 0 wide.
                MainForm.ProHotspot[MainForm.HotID - 1].链接目标类型 = "链接图片";
                MainForm.ProHotspot[MainForm.HotID - 1].链接图片文件 = pic;
            });
            // The messages are joined so the check passes whichever message holds the text.
            Assert.Contains("出错", string.Join("", Export(dir, "toolFlash_Click")));
        }

        /// <summary>
        /// Two spherical panoramas with a hotspot and a label on the first; on the main screen a
        /// picture at opacity 50, a text and a button linking the second panorama.
        /// </summary>
        static readonly Lazy<string> Tour9 = new Lazy<string>(() =>
        {
            string dir = NewTour("player9");
            string p1 = Picture(dir, "p1.jpg"), p2 = Picture(dir, "p2.jpg"), pic = Picture(dir, "pic.jpg");
            Ui.Run(() =>
            {
                MainForm.ProMovie.宽 = 700;
                MainForm.ProMovie.高 = 500;
                MainForm.ProMovie.背景颜色 = Color.FromArgb(0x12, 0x34, 0x56);
                MainForm.m_solutionExplorer.AddPano(p1);
                MainForm.m_solutionExplorer.AddPano(p2);
                MainForm.m_solutionExplorer.SelectNode(MainForm.m_solutionExplorer.treeNode1.Nodes[0]);
                Place(MainForm.dummyDoc1, 7, 10, 10);
                Place(MainForm.dummyDoc1, 8, 40, 10);
                Place(MainForm.dummyDoc, 4, 10, 10);
                MainForm.ProPic[MainForm.PicID - 1].图片文件 = pic;
                MainForm.ProPic[MainForm.PicID - 1].不透明度 = 50;
                Place(MainForm.dummyDoc, 5, 10, 100);
                Place(MainForm.dummyDoc, 9, 10, 300);
                MainForm.ProButton[MainForm.ButID - 1].命令方式 = "链接全景图";
                MainForm.ProButton[MainForm.ButID - 1].选择全景图 = ProBase.PanoImages[1];
            });
            // An empty list means the export finished without showing any message box.
            Assert.Empty(Export(dir, "toolSwf_Click"));
            return dir;
        });

        [Fact]
        public void Player9WritesTheTourIntoMirarexBesideTheSwf()
        {
            string dir = Tour9.Value;
            // Only tour.swf lies directly in out, and every other file goes into the mirarex
            // subfolder beside it.
            Assert.Equal(new[] { "tour.swf" }, Directory.GetFiles(Path.Combine(dir, "out")).Select(Path.GetFileName));
            var files = Directory.GetFiles(Path.Combine(dir, "out", "mirarex")).Select(Path.GetFileName).ToList();
            // Indexed files come in pairs per panorama (mirarex0 and mirarexT0 for the first, 1
            // for the second), and Pic0.jpg is the one placed picture.
            foreach (string f in new[] { "mirarex.xml", "Hotspot.xml", "byeTag.xml", "txt.xml", "button.xml", "fullscreenbar.swf",
                                         "mirarex0.jpg", "mirarexT0.jpg", "mirarex1.jpg", "mirarexT1.jpg", "Hotspot.png", "Pic0.jpg" })
                Assert.Contains(f, files);
            // The tour.swf file is read as text, and version 9 belongs to the toolSwf_Click
            // export.
            Assert.Contains("<movie version=\"9\" width=\"700\" height=\"500\" bgcolor=\"#123456\">", Read(dir, "tour.swf"));
        }

        [Fact]
        public void OpacityIsWrittenAsAFraction()
        {
            // The match is exact, including the two spaces after the u attribute, and an opacity
            // of 50 becomes alpha="0.5".
            Assert.Contains("u=\"mirarex/Pic0.jpg\"  u1=\"\" u2=\"\" alpha=\"0.5\"", Read(Tour9.Value, "mirarex/button.xml"));
        }

        [Fact]
        public void ButtonLinkingAPanoramaKeepsItsAttributesApart()
        {
            // The leading space checks that link and pic are written as separate attributes, with
            // the linked panorama given by its index.
            Assert.Contains(" link=\"1\" pic=\"", Read(Tour9.Value, "mirarex/button.xml"));
        }

        [Fact]
        public void Player10WritesVersion10()
        {
            string dir = NewTour("player10");
            string p1 = Picture(dir, "p1.jpg");
            Ui.Run(() => { MainForm.ProMovie.宽 = 640; MainForm.m_solutionExplorer.AddPano(p1); });
            // Only the written files are checked, not any message this export shows.
            Export(dir, "toolFlash_Click");
            Assert.Contains("<movie version=\"10\" width=\"640\"", Read(dir, "tour.swf"));
            // With a single panorama, its picture is written as mirarex0.jpg and named in the top
            // element.
            Assert.Contains("<top>mirarex/mirarex0.jpg</top>", Read(dir, "mirarex/mirarex.xml"));
        }

        [Fact]
        public void PlacedSoundAndMapGiveTheirStringsFromTheirSettings()
        {
            string dir = NewTour("soundmap");
            string p1 = Picture(dir, "p1.jpg"), play = Picture(dir, "play.jpg");
            Ui.Run(() =>
            {
                MainForm.m_solutionExplorer.AddPano(p1);
                Place(MainForm.dummyDoc, 10, 30, 40);
                MainForm.ProSound.声音文件 = play;
                MainForm.ProSound.播放图片文件 = play;
                Place(MainForm.dummyDoc, 1, 50, 20);
            });
            Export(dir, "toolSwf_Click");
            // Read after the export, not inside Ui.Run.
            Assert.Equal("1", MainForm.SoundStatus);
            // SoundXml holds hex text, so the expected fragment is hex-encoded before the search.
            // The place point 30, 40 appears zero-padded to five digits.
            Assert.Contains(CommonFunction.StrToHex("x='00030' y='00040'"), ProBase.SoundXml);
            Assert.Contains(CommonFunction.StrToHex("mapx='00050' mapy='00020'"), ProBase.MapXml);
            // The same hex strings are embedded in tour.swf in the sound element followed by the
            // map element.
            Assert.Contains("<sound>" + ProBase.SoundXml + "</sound><map>" + ProBase.MapXml + "</map>", Read(dir, "tour.swf"));
            // The chosen sound file is copied under the fixed name Sound.mp3 whatever its own name
            // is.
            Assert.True(File.Exists(Path.Combine(dir, "out", "mirarex", "Sound.mp3")));
        }

        [Fact]
        public void PresetPicturesOfAHotspotAndAViewpointAreCopiedUnderTheirOwnNames()
        {
            string dir = NewTour("preset");
            string p1 = Picture(dir, "p1.jpg"), map = Picture(dir, "map.jpg");
            Ui.Run(() =>
            {
                MainForm.m_solutionExplorer.AddPano(p1);
                MainForm.m_solutionExplorer.SelectNode(MainForm.m_solutionExplorer.treeNode1.Nodes[0]);
                Place(MainForm.dummyDoc1, 7, 10, 10);
                // Each CanvasTests.Edit call comes right after the Place it belongs to.
                CanvasTests.Edit("使用预设图片", "预设热点1");
                Place(MainForm.dummyDoc, 1, 50, 20);
                CanvasTests.Edit("地图文件", map);
                Place(MainForm.dummyDoc2, 6, 20, 20);
                CanvasTests.Edit("使用预设图片", "预设视角1");
            });
            Assert.Empty(Export(dir, "toolFlash_Click"));
            // Each entry pairs an XML file with the preset picture name it must reference, split
            // on the colon.
            foreach (string file in new[] { "Hotspot.xml:preset_hotspot.png", "Radar.xml:preset_radar.gif" })
            {
                string[] part = file.Split(':');
                Assert.Contains("\"mirarex/" + part[1] + "\"", Read(dir, "mirarex/" + part[0]));
                Assert.True(File.Exists(Path.Combine(dir, "out", "mirarex", part[1])), part[1]);
            }
        }

        [Fact]
        public void WallsOfTwoCubePanoramasShareOneHeader()
        {
            string dir = NewTour("cube");
            string face = Picture(dir, "face.jpg");
            for (int k = 0; k < 2; k++)
            {
                // The cube dialog's text boxes all get the same face picture before its confirm
                // button is clicked. A fresh handler is queued for each of the two cubes.
                Ui.CloseNextModal(f =>
                {
                    foreach (var t in f.Controls.OfType<TextBox>()) t.Text = face;
                    f.Controls.OfType<Button>().First(b => b.Text == "确 定").PerformClick();
                    return true;
                });
                Ui.Run(() => Call(MainForm.m_solutionExplorer, "MenuAddCube_Click", null, EventArgs.Empty));
                Ui.Run(() =>
                {
                    MainForm.m_solutionExplorer.SelectNode(MainForm.m_solutionExplorer.treeNode1.Nodes[k]);
                    ProBase.intCursor = 13;
                    // On cube panoramas, the mouse-down goes to MouseDownRight on PPanel[1] with
                    // tools 13 and 14, not to panel2_MouseDown.
                    MainForm.dummyDoc1.MouseDownRight(MainForm.PPanel[1], new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                    MainForm.ProShiPingQiang[MainForm.QiangID - 1].选择视频文件 = face;
                    ProBase.intCursor = 14;
                    MainForm.dummyDoc1.MouseDownRight(MainForm.PPanel[1], new MouseEventArgs(MouseButtons.Left, 1, 150, 10, 0));
                    MainForm.ProPicWall[MainForm.PicWallID - 1].选择图片文件 = face;
                });
            }
            Export(dir, "toolFlash_Click");
            foreach (string xml in new[] { "Video.xml", "Pic.xml" })
            {
                string text = Read(dir, "mirarex/" + xml);
                // Splitting on a token gives one more piece than it has occurrences. Each file
                // must hold exactly one XML declaration, one img per cube and one closing imgList.
                Assert.Equal(new[] { 1, 2, 1 }, new[] { "<?xml", "<img ", "</imgList>" }.Select(t => text.Split(new[] { t }, StringSplitOptions.None).Length - 1));
            }
            // The top face written for these cubes is top1.jpg.
            Assert.Contains("<top>mirarex/top1.jpg</top>", Read(dir, "mirarex/mirarex.xml"));
        }

        /// <summary>
        /// The ampersand in the query makes this link a test of escaping in attribute values.
        /// </summary>
        const string Url = "http://www.example.com/?a=1&b=2";

        /// <summary>
        /// One spherical panorama with a hotspot and a label, a text and a button on the main
        /// screen, and a map with two viewpoints of which only the first has a description and a
        /// hover picture. The texts typed hold ampersands, quotes and brackets; the links a query.
        /// </summary>
        static readonly Lazy<string> TourTexts = new Lazy<string>(() =>
        {
            string dir = NewTour("texts");
            string p1 = Picture(dir, "p1.jpg"), map = Picture(dir, "map.jpg"), hover = Picture(dir, "hover.jpg");
            Ui.Run(() =>
            {
                MainForm.m_solutionExplorer.AddPano(p1);
                MainForm.m_solutionExplorer.SelectNode(MainForm.m_solutionExplorer.treeNode1.Nodes[0]);
                Place(MainForm.dummyDoc1, 7, 10, 10);
                CanvasTests.Edit("描述", "a & b");
                CanvasTests.Edit("链接目标类型", "链接网址");
                CanvasTests.Edit("链接网址", Url);
                Place(MainForm.dummyDoc1, 8, 40, 10);
                CanvasTests.Edit("标题", "Q & A");
                Place(MainForm.dummyDoc, 5, 10, 100);
                CanvasTests.Edit("文字内容", "Tom & \"Jerry\" <b>");
                Place(MainForm.dummyDoc, 9, 10, 300);
                CanvasTests.Edit("表述", "Go & see");
                CanvasTests.Edit("命令方式", "链接网址");
                CanvasTests.Edit("设置链接网址", Url);
                Place(MainForm.dummyDoc, 1, 300, 20);
                CanvasTests.Edit("地图文件", map);
                Place(MainForm.dummyDoc2, 6, 20, 20);
                CanvasTests.Edit("描述", "Hall & Stairs");
                CanvasTests.Edit("鼠标选中时图片", hover);
                Place(MainForm.dummyDoc2, 6, 60, 20);
            });
            Assert.Empty(Export(dir, "toolSwf_Click"));
            return dir;
        });

        [Fact]
        public void AViewpointWithoutPicturesGetsTheDefaultNotThePreviousViewpointsPictures()
        {
            string dir = TourTexts.Value;
            string radar = Read(dir, "mirarex/Radar.xml");
            // The first viewpoint has a hover picture, so r1 names RadarO0.jpg.
            Assert.Contains("r=\"mirarex/Radar0.jpg\"  r1=\"mirarex/RadarO0.jpg\"", radar);
            // The second viewpoint has no pictures set, so it gets Radar1.gif and empty r1 and r2
            // rather than the first viewpoint's files.
            Assert.Contains("r=\"mirarex/Radar1.gif\"  r1=\"\"  r2=\"\"", radar);
            Assert.True(File.Exists(Path.Combine(dir, "out", "mirarex", "Radar1.gif")));
        }

        [Fact]
        public void TypedAmpersandsQuotesAndBracketsLeaveTheXmlReadable()
        {
            string dir = TourTexts.Value;
            // XmlDocument.Load throws on text that is not well-formed, so every lookup also checks
            // that the file parses at all. It returns the first element with the given tag name.
            XmlElement First(string file, string element)
            {
                var doc = new XmlDocument();
                doc.Load(Path.Combine(dir, "out", "mirarex", file));
                return (XmlElement)doc.GetElementsByTagName(element)[0];
            }
            // GetAttribute returns the unescaped value, so the typed text must come back exactly
            // as entered.
            Assert.Equal("Hall & Stairs", First("Radar.xml", "img").GetAttribute("x"));
            Assert.Equal("a & b", First("Hotspot.xml", "img").GetAttribute("txt"));
            Assert.Equal(Url, First("Hotspot.xml", "img").GetAttribute("Image"));
            Assert.Equal("Q & A", First("byeTag.xml", "title").InnerText);
            Assert.Equal("Tom & \"Jerry\" <b>", First("txt.xml", "txt").GetAttribute("x"));
            Assert.Equal("Go & see", First("button.xml", "img").GetAttribute("x"));
            Assert.Equal(Url, First("button.xml", "img").GetAttribute("Image"));
        }
    }
}
