/*
 * Drives the main form's menu handlers through Dialogs.Menu, while handlers given to
 * Dialogs.Answer fill in and close the modal windows that appear. Each handler returns false for a
 * window it does not handle and true once it has dealt with one. The tests cover four things: a
 * registration code is saved to the registry without registering the program, the progress bar
 * fills, hides and resets, the two panorama converters refuse to run without their tools, and the
 * About box shows the right text. Registry and folder changes are undone in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace DockSample.Tests
{
    public class ToolsTests
    {
        [Fact]
        public void RegisterStoresTheEnteredCodeAndTheProgramStaysUnregistered()
        {
            // Records whether SOFTWARE\Pano existed beforehand, so cleanup removes only its
            // regdate subkey in that case and the whole key when the test created it.
            bool hadKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Pano") != null;
            string machine = null, said = null;
            Dialogs.Answer(
                f =>
                {
                    if (!(f is FrmRegister)) return false;
                    machine = Dialogs.Field<TextBox>(f, "txtMachine").Text;
                    Dialogs.Field<TextBox>(f, "txtCode").Text = "H8-TEST";
                    // The click and close are posted with BeginInvoke, so they run later on the UI
                    // thread rather than inside this handler.
                    f.BeginInvoke((MethodInvoker)(() => { Dialogs.Field<Button>(f, "cmdOK").PerformClick(); f.Close(); }));
                    return true;
                },
                f => { if (f is FrmRegister) return false; said = Ui.Said(f) ?? f.GetType().Name; f.Close(); return true; });
            try
            {
                Dialogs.Menu("indexToolStripMenuItem_Click");
                Assert.NotEqual("", machine);
                Assert.Equal("注册码已保存！", said);
                Assert.Equal("H8-TEST", CommonFunction.getRegistryKey());
                // The code is stored, but intReg stays 0, so saving a code alone does not mark the
                // program registered.
                Assert.Equal(0, ProBase.intReg);
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(hadKey ? @"SOFTWARE\Pano\regdate" : @"SOFTWARE\Pano", false);
            }
        }

        [Fact]
        public void ProgressBarStopsAtFullHidesAndStartsAgainOnTheNextRun()
        {
            Ui.Run(() =>
            {
                frmProcessBar bar = MainForm.myProcessBar;
                ProgressBar progress = Dialogs.Field<ProgressBar>(bar, "progressBar1");
                bar.Show();
                // Five steps of 10 leave the bar at 50 and still showing.
                for (int i = 0; i < 5; i++) bar.Increase(10);
                Assert.True(bar.Visible);
                Assert.Equal(50, progress.Value);
                // An export adds 120 in all.
                for (int i = 0; i < 7; i++) bar.Increase(10);
                // Seven more steps would total 120, but the value stops at 100 and the bar hides
                // itself once full.
                Assert.Equal(100, progress.Value);
                Assert.False(bar.Visible);
                // Showing the bar again starts it from 0; the final Hide returns the shared window
                // to its hidden state.
                bar.Show();
                Assert.True(bar.Visible);
                Assert.Equal(0, progress.Value);
                bar.Hide();
            });
        }

        [Fact]
        public void ConvertersSayUnavailableAndConvertNothing()
        {
            // StartupPath is read on the UI thread; under the test host it is the host's folder,
            // not the program's.
            string folder = Ui.Run(() => Application.StartupPath);
            string program = Dialogs.ProgramFolder;
            // The test depends on none of these tools being in either folder, so it checks that
            // first and names any tool it finds in the failure message.
            foreach (string tool in new[] { "tools.txt", "32Systk.exe", "64Systk.exe", "64Syst.exe" })
            {
                Assert.False(File.Exists(Path.Combine(program, tool)), tool);
                Assert.False(File.Exists(Path.Combine(folder, tool)), tool);
            }
            string sys = Path.Combine(folder, "Sys");
            bool hadSys = Directory.Exists(sys);
            var said = new List<string>();
            Func<Form, bool> say = f =>
            {
                // say records and closes every modal window except the two converter dialogs.
                if (f is frmSphere2Cube || f is frmCube2Sphere) return false;
                said.Add(Ui.Said(f) ?? f.GetType().Name);
                f.Close();
                return true;
            };
            Func<Form, bool> convert = f =>
            {
                if (!(f is frmSphere2Cube || f is frmCube2Sphere)) return false;
                // Sphere-to-cube takes one input file and cube-to-sphere takes six faces; every
                // box gets face.jpg.
                foreach (string box in f is frmSphere2Cube ? new[] { "txtFile" } : new[] { "txtUP", "txtBottom", "txtLeft", "txtRight", "txtFront", "txtBack" })
                    Dialogs.Field<TextBox>(f, box).Text = "face.jpg";
                // The two converters name their run button differently: button1 and cmdOK.
                f.BeginInvoke((MethodInvoker)(() => { Dialogs.Field<Button>(f, f is frmSphere2Cube ? "button1" : "cmdOK").PerformClick(); f.Close(); }));
                return true;
            };
            try
            {
                // The same say, convert, say handlers are set up before each menu click; the
                // expected list holds two unavailable messages per converter, four in all.
                Dialogs.Answer(say, convert, say);
                Dialogs.Menu("Sphere2CubeMenu_Click");
                Dialogs.Answer(say, convert, say);
                Dialogs.Menu("Cube2SphereMenu_Click");
                Assert.Equal(new[] { "暂时不可用，请升级系统！", "暂时不可用，请升级系统！", "暂时不可用，请升级系统！", "暂时不可用，请升级系统！" }, said);
                // No converter may have written anything into Sys.
                Assert.Empty(Directory.GetFileSystemEntries(sys));
            }
            finally
            {
                // Sys is removed only if this test created it and it is still empty.
                if (!hadSys && Directory.Exists(sys) && Directory.GetFileSystemEntries(sys).Length == 0) Directory.Delete(sys);
            }
        }

        [Fact]
        public void AboutShowsTheProgramNameAndVersion()
        {
            string name = null, version = null;
            Dialogs.Answer(f =>
            {
                if (!(f is FrmAboutUs)) return false;
                name = Dialogs.Field<Label>(f, "lblName").Text;
                version = Dialogs.Field<Label>(f, "lblVersion").Text;
                f.Close();
                return true;
            });
            Dialogs.Menu("aboutToolStripMenuItem_Click");
            // Both expected texts come from assembly metadata, with 版本： placed before the version
            // number.
            Assert.Equal(typeof(MainForm).Assembly.GetCustomAttribute<AssemblyProductAttribute>().Product, name);
            Assert.Equal("版本：" + typeof(MainForm).Assembly.GetName().Version, version);
        }
    }
}
