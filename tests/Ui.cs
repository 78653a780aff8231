using System;
using System.Threading;
using System.Windows.Forms;
using DockSample;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DockSample.Tests
{
    /// <summary>
    /// Starts MainForm once, as Program.Main does, on its own message-loop thread; tests run their
    /// steps on that thread through Run. The program keeps its state in statics, so every test
    /// shares this one window.
    /// </summary>
    public static class Ui
    {
        static MainForm form;
        static readonly object gate = new object();

        public static MainForm Form
        {
            get
            {
                lock (gate)
                {
                    if (form == null)
                    {
                        InstallBesideHost();
                        // Mono's file dialog reopens the folder it last showed (kept in
                        // ~/.mono/mwf_config) and refuses a typed path while that folder is gone.
                        System.IO.File.Delete(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".mono", "mwf_config"));
                        var ready = new ManualResetEvent(false);
                        Exception failed = null;
                        var t = new Thread(() =>
                        {
                            try
                            {
                                form = new MainForm();
                                form.Shown += (s, e) => ready.Set();
                                Application.Run(form);
                            }
                            catch (Exception ex) { failed = ex; ready.Set(); }
                        });
                        t.SetApartmentState(ApartmentState.STA);
                        t.IsBackground = true;
                        t.Start();
                        ready.WaitOne(TimeSpan.FromSeconds(60));
                        if (failed != null) throw failed;
                    }
                    return form;
                }
            }
        }

        /// <summary>
        /// The program reads its files from Application.StartupPath, which under the test host is
        /// the host's folder: put the files the build copies beside DockSample.exe there too.
        /// </summary>
        static void InstallBesideHost()
        {
            string from = System.IO.Path.GetDirectoryName(new Uri(typeof(MainForm).Assembly.CodeBase).LocalPath);
            if (from == Application.StartupPath) return;
            foreach (string file in System.IO.Directory.GetFiles(from))
            {
                string name = System.IO.Path.GetFileName(file);
                if (name == "Radar.xml" || name == "Hotspot.xml" || name == "fullscreenbar.swf" || name.StartsWith("preset_"))
                    System.IO.File.Copy(file, System.IO.Path.Combine(Application.StartupPath, name), true);
            }
        }

        public static void Run(Action step)
        {
            Exception failed = null;
            Form.Invoke((MethodInvoker)(() => { try { step(); } catch (Exception ex) { failed = ex; } }));
            if (failed != null) throw failed;
        }

        public static T Run<T>(Func<T> step)
        {
            T result = default(T);
            Run(() => { result = step(); });
            return result;
        }

        /// <summary>
        /// Answers the next modal window (message box or dialog) that opens: act gets each open
        /// modal window until it returns true, once.
        /// </summary>
        public static void CloseNextModal(Func<Form, bool> act)
        {
            bool done = false;
            var t = new Thread(() =>
            {
                for (int i = 0; i < 200 && !done; i++)
                {
                    Thread.Sleep(200);
                    try
                    {
                        Form.BeginInvoke((MethodInvoker)(() =>
                        {
                            foreach (Form f in Application.OpenForms)
                            {
                                if (done) return;
                                if (f != form && f.Modal && act(f)) done = true;
                            }
                        }));
                    }
                    catch { }
                }
            });
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>The text of a Mono message box, null for another window.</summary>
        public static string Said(Form f)
        {
            var text = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            return text == null ? null : (string)text.GetValue(f);
        }
    }
}
