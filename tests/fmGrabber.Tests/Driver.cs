using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace fmGrabber.Tests
{
    /// <summary>
    /// Runs a MainForm on its own UI thread as the program does, clicks its menu items, and answers
    /// the modal windows it opens (under Mono each one is a Form in Application.OpenForms).
    /// </summary>
    public sealed class Driver : IDisposable
    {
        public readonly MainForm Form;

        public Driver()
        {
            var shown = new ManualResetEventSlim();
            MainForm form = null;
            var thread = new Thread(() =>
            {
                form = new MainForm();
                form.Shown += (s, e) => shown.Set();
                Application.Run(form);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(shown.Wait(30000), "the main window did not open");
            Form = form;
        }

        public T Ui<T>(Func<T> read)
        {
            return (T)Form.Invoke(read);
        }

        public void Ui(Action act)
        {
            Form.Invoke(act);
        }

        public ToolStripMenuItem Item(string name)
        {
            var items = Form.MainMenuStrip.Items.OfType<ToolStripMenuItem>();
            return items.Concat(items.SelectMany(i => i.DropDownItems.OfType<ToolStripMenuItem>())).Single(i => i.Name == name);
        }

        public T Field<T>(string name)
        {
            return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public DataGridView Grid
        {
            get { return (DataGridView)Form.Controls["listGridView"]; }
        }

        /// <summary>Clicks a menu item without waiting, as a dialog may open behind it.</summary>
        public void Click(string name)
        {
            Form.BeginInvoke(new MethodInvoker(() => Item(name).PerformClick()));
        }

        /// <summary>Waits for the menu to be enabled again, as each job's end enables it.</summary>
        public void WaitIdle()
        {
            Until(() => Ui(() => Form.MainMenuStrip.Enabled && !Field<bool>("_processRunning")));
        }

        /// <summary>Waits for a modal window of that type, acts on it on its own thread and returns it.</summary>
        public static Form Answer(Func<Form, bool> which, Action<Form> act)
        {
            Form found = null;
            Until(() => (found = Application.OpenForms.Cast<Form>().ToArray().FirstOrDefault(f => f.IsHandleCreated && f.Visible && which(f))) != null);
            found.Invoke(new MethodInvoker(() => act(found)));
            return found;
        }

        /// <summary>Waits for a message box, presses its button and returns its text.</summary>
        public static string AnswerMessage()
        {
            string text = null;
            Answer(f => f.GetType().Name == "MessageBoxForm", f =>
            {
                text = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                ((Button)f.AcceptButton).PerformClick();
            });
            return text;
        }

        /// <summary>Waits for a folder dialog (any Form with an AcceptButton that is no message box) and presses OK.</summary>
        public static void AnswerFolder()
        {
            Answer(f => f.AcceptButton != null && f.GetType().Name == "DialogForm", f => ((Button)f.AcceptButton).PerformClick());
        }

        public static void Until(Func<bool> done)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.ElapsedMilliseconds < 30000, "timed out");
                Thread.Sleep(50);
            }
        }

        public static string RepoPath(string relative)
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "stubs")))
                dir = dir.Parent;
            return Path.Combine(dir.FullName, relative);
        }

        /// <summary>
        /// Starts the Last.fm stand-in on the port of the LastFmApiRoot setting, with a page size
        /// of 2 so that a user's tracks span several pages.
        /// </summary>
        public static Process StartLastFmStub()
        {
            var port = new Uri(ConfigurationManager.AppSettings["LastFmApiRoot"]).Port;
            var stub = Process.Start(new ProcessStartInfo("python3",
                "\"" + RepoPath("stubs/lastfm_stub.py") + "\" " + port + " \"" + RepoPath("stubs/lovedtracks.json") + "\" 2")
            { UseShellExecute = false, RedirectStandardError = true });
            stub.ErrorDataReceived += (s, e) => { };
            stub.BeginErrorReadLine();
            Until(() =>
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port))
                        return true;
                }
                catch (SocketException)
                {
                    return false;
                }
            });
            return stub;
        }

        public void Dispose()
        {
            Ui(() => Form.Close());
        }
    }
}
