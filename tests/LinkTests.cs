/*
 * Tests the property-grid link editors, the preset lists and frmUrlLink, running each UITypeEditor
 * through EditValue with a provider that shows modal dialogs. Dialogs queues answers with
 * Ui.CloseNextModal: Answer chains steps, PickFile drives Mono's file dialog, and Field reaches
 * private controls. Each test that builds link objects puts them in its own high slot (980 to 986)
 * of MainForm's arrays and selects them through ProBase.CurCtrl or CurHotspot before the editor
 * opens.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Xunit;

namespace DockSample.Tests
{
    /// <summary>
    /// Answers modal windows for the link and tools tests. Mono's message box keeps its text in
    /// msgbox_text; its file dialog is a form with a file-name combo box and Open / Cancel buttons.
    /// </summary>
    static class Dialogs
    {
        /// <summary>Answers the modal windows that open next, one after another, each by its step.</summary>
        public static void Answer(params Func<Form, bool>[] steps)
        {
            // The next step is queued only after the current one has matched a window, so the
            // steps answer windows strictly in order. An empty array queues nothing.
            if (steps.Length > 0)
                Ui.CloseNextModal(f =>
                {
                    // A step that declines the window makes this handler decline it too, and the
                    // rest of the steps stay unqueued.
                    if (!steps[0](f)) return false;
                    Answer(steps.Skip(1).ToArray());
                    return true;
                });
        }

        public static T Field<T>(object o, string name)
        {
            Type t = o.GetType();
            while (t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance) == null) t = t.BaseType;
            return (T)t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Chooses file in the next open-file dialog, or cancels it when file is null. It waits a
        /// second first: for a moment after opening, Mono's file view makes thumbnails of the pictures
        /// in the folder, and closing the dialog meanwhile deadlocks.
        /// </summary>
        public static Func<Form, bool> PickFile(string file)
        {
            // Each delegate PickFile returns has its own seen, so the one-second wait starts when
            // that delegate first sees a DialogForm.
            DateTime? seen = null;
            return f =>
            {
                if (f.GetType().Name != "DialogForm") return false;
                seen = seen ?? DateTime.Now;
                if (DateTime.Now - seen < TimeSpan.FromSeconds(1)) return false;
                var controls = f.Controls.Cast<Control>().ToList();
                if (file != null)
                    controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle != ComboBoxStyle.DropDownList).Text = file;
                // With a file, Open is clicked after the name is typed. With null, Cancel is
                // clicked and nothing is typed.
                controls.OfType<Button>().First(b => b.Text == (file != null ? "Open" : "Cancel")).PerformClick();
                return true;
            };
        }

        /// <summary>The build's output folder, where the program and the files it ships are.</summary>
        public static string ProgramFolder { get { return Path.GetDirectoryName(new Uri(typeof(MainForm).Assembly.CodeBase).LocalPath); } }

        /// <summary>Runs a menu handler of MainForm as its menu item's Click does.</summary>
        public static void Menu(string handler)
        {
            // Handlers take (sender, EventArgs), so a null sender and EventArgs.Empty are passed,
            // run on the UI thread.
            Ui.Run(() => typeof(MainForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Ui.Form, new object[] { null, EventArgs.Empty }));
        }
    }

    /// <summary>The grid's service that lets a modal editor show its dialog.</summary>
    class EditorService : IServiceProvider, IWindowsFormsEditorService
    {
        /// <summary>
        /// Only IWindowsFormsEditorService is provided, and for any other service type the provider
        /// returns null.
        /// </summary>
        public object GetService(Type t) { return t == typeof(IWindowsFormsEditorService) ? this : null; }
        public void CloseDropDown() { }
        public void DropDownControl(Control control) { }
        /// <summary>
        /// ShowDialog blocks until the answer queued by the test closes the form, and its result
        /// goes back to the editor.
        /// </summary>
        public DialogResult ShowDialog(Form dialog) { return dialog.ShowDialog(); }
    }

    public class LinkTests
    {
        static string Picture { get { return Ui.Run(() => Path.Combine(Application.StartupPath, "preset_hotspot.png")); } }

        static object Edit(System.Drawing.Design.UITypeEditor editor, object value)
        {
            // EditValue gets no type descriptor context, only the provider, and runs on the UI
            // thread.
            return Ui.Run(() => editor.EditValue(null, new EditorService(), value));
        }

        /// <summary>Clicks OK in dialog, after setting its colour when one is given.</summary>
        static bool Ok(Form f, Type dialog, Color? colour = null)
        {
            // The form must be exactly the expected dialog type, otherwise the step declines it
            // and waits.
            if (f.GetType() != dialog) return false;
            if (colour != null) Dialogs.Field<Panel>(f, "pnlColor").BackColor = colour.Value;
            // cmdOK is clicked after the colour panel is set, so the dialog can read the chosen
            // colour from it.
            Dialogs.Field<Button>(f, "cmdOK").PerformClick();
            return true;
        }

        [Fact]
        public void FilePickerFillsThePathAndCancelKeepsTheOldOne()
        {
            string file = Picture;
            Dialogs.Answer(Dialogs.PickFile(file));
            // The chosen file's path becomes the value returned by the editor.
            Assert.Equal(file, Edit(new PropertyGridFileItem1(), "old.png"));
            Dialogs.Answer(Dialogs.PickFile(null));
            // After a cancel, the editor returns the value it was given.
            Assert.Equal("old.png", Edit(new PropertyGridFileItem1(), "old.png"));
        }

        [Fact]
        public void HotspotPictureLinkDialogSetsTheWindowFromThePictureAndKeepsItOnReopen()
        {
            const int n = 980;
            string file = Picture;
            Ui.Run(() =>
            {
                MainForm.ProHotspot[n] = new ProHotspot { 链接图片文件 = file };
                MainForm.ProHotspot1[n] = new ProHotspot1();
                ProBase.CurCtrl = "PHotspot" + n;
            });
            Dialogs.Answer(f => Ok(f, typeof(frmLinkImage)));
            // The editor returns an empty string and writes its result into ProHotspot1[n], not
            // into the returned value.
            Assert.Equal("", Edit(new ProOpenWindLink(), null));
            ProHotspot1 link = MainForm.ProHotspot1[n];
            // 32×32 picture, plus the window's 25-pixel title bar; no colour chosen yet gives white.
            Assert.Equal(new object[] { 32, 57, Color.White, "链接图片", file },
                new object[] { link.Backwidth, link.BackHeight, link.BackColor, link.LinkType, link.Image });

            // Widening the window by hand before reopening shows whether the dialog keeps a stored
            // size: the width stays 400 and the height stays 57, while only the colour changes to
            // red.
            link.Backwidth = 400;
            Dialogs.Answer(f => Ok(f, typeof(frmLinkImage), Color.Red));
            Edit(new ProOpenWindLink(), null);
            Assert.Equal(new object[] { 400, 57, Color.Red }, new object[] { link.Backwidth, link.BackHeight, link.BackColor });
        }

        [Fact]
        public void VideoAndFlashLinkDialogsSetTheWindowOfAHotspotAndAButton()
        {
            const int h = 981, b = 982;
            Ui.Run(() =>
            {
                MainForm.ProHotspot[h] = new ProHotspot { 链接视频文件 = "clip.mp4" };
                MainForm.ProHotspot1[h] = new ProHotspot1();
                MainForm.ProButton[b] = new ProButton { 设置Flash文件 = "movie.swf" };
                MainForm.ProButton1[b] = new ProButton1 { Backwidth = 400, BackHeight = 300 };
            });
            // CurCtrl holds a type prefix plus the slot index, PHotspot for hotspots and BButton
            // for buttons, and the editor reads the control to edit from it.
            Ui.Run(() => ProBase.CurCtrl = "PHotspot" + h);
            Dialogs.Answer(f => Ok(f, typeof(frmVideo), Color.Red));
            Edit(new ProOpenWindLink1(), null);
            ProHotspot1 video = MainForm.ProHotspot1[h];
            // Nothing set before: a 320×240 player and its title bar.
            Assert.Equal(new object[] { 320, 265, Color.Red, "链接视频", "clip.mp4" },
                new object[] { video.Backwidth, video.BackHeight, video.BackColor, video.LinkType, video.Image });

            Ui.Run(() => ProBase.CurCtrl = "BButton" + b);
            Dialogs.Answer(f => Ok(f, typeof(frmFlash)));
            Edit(new ProOpenWindLink4(), null);
            ProButton1 flash = MainForm.ProButton1[b];
            // A button whose window size is already 400×300 keeps it, and white is the colour when
            // the dialog sets none.
            Assert.Equal(new object[] { 400, 300, Color.White }, new object[] { flash.Backwidth, flash.BackHeight, flash.BackColor });
        }

        [Fact]
        public void LinkEditorSaysSoWhenNoFileIsChosen()
        {
            const int n = 983;
            string said = null;
            Ui.Run(() => { MainForm.ProButton[n] = new ProButton(); ProBase.CurCtrl = "BButton" + n; });
            // Ui.Said may give null for a window that is not a message box, and the type name then
            // makes a failed assertion show which window opened.
            Dialogs.Answer(f => { said = Ui.Said(f) ?? f.GetType().Name; f.Close(); return true; });
            // With no file chosen, the editor returns an empty string instead of the value it was
            // given.
            Assert.Equal("", Edit(new ProOpenWindLink3(), "x"));
            Assert.Equal("请先选择链接图片的文件！", said);
        }

        [Fact]
        public void PresetListsStartWithNotUsedAndTheShippedPresetsHaveTheirPictures()
        {
            // LoadDefaultImage is private and takes no arguments, so it is invoked with a null
            // argument list.
            Ui.Run(() => typeof(MainForm).GetMethod("LoadDefaultImage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Ui.Form, null));
            Assert.Equal(new[] { "不使用", "预设视角1" }, ProBase.DefaultDirectImage);
            Assert.Equal(new[] { "不使用", "预设热点1" }, ProBase.DefaultHotspotImage);

            string folder = Dialogs.ProgramFolder;
            // Each entry is file:table:columns. The first row of that table must name, in each
            // listed column, a file that exists in the program folder.
            foreach (string file in new[] { "Radar.xml:radar0:u,u1,u2,u3", "Hotspot.xml:Hotpot0:u,u1,u2" })
            {
                string[] part = file.Split(':');
                var ds = new DataSet();
                ds.ReadXml(Path.Combine(folder, part[0]));
                foreach (string column in part[2].Split(','))
                    Assert.True(File.Exists(Path.Combine(folder, ds.Tables[part[1]].Rows[0][column].ToString())), part[1] + "." + column);
            }
        }

        [Fact]
        public void DefaultPresetEditorGivesTheHotspotTheFirstPreset()
        {
            const int n = 984;
            Ui.Run(() =>
            {
                // The editor resizes the hotspot's PictureBox and gives it an image, so one must
                // be in the slot before it runs.
                MainForm.PHotspot[n] = new PictureBox();
                MainForm.ProHotspot[n] = new ProHotspot();
                ProBase.CurCtrl = "PHotspot" + n;
            });
            Edit(new ProOpenWindLink7(), null);
            ProHotspot hotspot = MainForm.ProHotspot[n];
            Assert.Equal(new object[] { "预设热点1", 32, 32, new Size(32, 32), true },
                new object[] { hotspot.使用预设图片, hotspot.宽, hotspot.高, MainForm.PHotspot[n].Size, MainForm.PHotspot[n].Image != null });
        }

        /// <summary>Types text over what an editable combo box shows, as the keyboard does (WM_CHAR to Mono's edit part).</summary>
        static void TypeInto(ComboBox box, string text)
        {
            // Mono's ComboBox keeps its edit box in the private field textbox_ctrl.
            var edit = (TextBox)typeof(ComboBox).GetField("textbox_ctrl", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            // Selecting everything first makes the typed characters replace the current text.
            edit.SelectAll();
            foreach (char c in text)
                typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(edit, new object[] { Message.Create(edit.Handle, 0x0102, (IntPtr)c, IntPtr.Zero) });
        }

        /// <summary>Opens frmUrlLink on a hotspot that links to a web address.</summary>
        static frmUrlLink UrlLink(int n)
        {
            MainForm.ProHotspot[n] = new ProHotspot();
            MainForm.ProHotspot1[n] = new ProHotspot1 { LinkType = "链接网址", Image = "http://a", Target = "_blank" };
            ProBase.CurHotspot = n;
            var f = new frmUrlLink();
            f.Show();
            return f;
        }

        [Fact]
        public void UrlLinkDialogSwitchedToPanoramaOffersThePanoramas()
        {
            string file = Picture;
            Ui.Run(() =>
            {
                MainForm.m_solutionExplorer.AddPano(file);
                frmUrlLink f = UrlLink(985);
                ComboBox pano = Dialogs.Field<ComboBox>(f, "cbbPano");
                // Choosing the panorama type fills cbbPano, whose items must equal
                // ProBase.PanoImages in order.
                Dialogs.Field<ComboBox>(f, "cbbType").SelectedItem = "链接全景图";
                Assert.Equal(ProBase.PanoImages, pano.Items.Cast<string>());
                pano.SelectedIndex = pano.Items.Count - 1;
                Dialogs.Field<Button>(f, "cmdOK").PerformClick();
                ProHotspot1 link = MainForm.ProHotspot1[985];
                // After OK, the link type and the selected panorama's name are stored in the
                // hotspot's link.
                Assert.Equal(new[] { "链接全景图", ProBase.PanoImages.Last() }, new[] { link.LinkType, link.Image });
            });
        }

        [Fact]
        public void UrlLinkDialogTakesATypedTargetAndClosesOnATypedUnknownType()
        {
            Ui.Run(() =>
            {
                frmUrlLink f = UrlLink(986);
                TypeInto(Dialogs.Field<ComboBox>(f, "cbbTarget"), "main");
                Dialogs.Field<Button>(f, "cmdOK").PerformClick();
                ProHotspot1 link = MainForm.ProHotspot1[986];
                Assert.Equal("main", link.Target);

                // The second form opens on the same CurHotspot without resetting the link, so the
                // previous values can be checked after a typed type that is not in the list.
                f = new frmUrlLink();
                f.Show();
                TypeInto(Dialogs.Field<ComboBox>(f, "cbbType"), "链接");
                Dialogs.Field<Button>(f, "cmdOK").PerformClick();
                Assert.True(f.IsDisposed);
                Assert.Equal(new[] { "链接网址", "main" }, new[] { link.LinkType, link.Target });
            });
        }
    }
}
