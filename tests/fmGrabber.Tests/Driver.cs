using System;
using System.ComponentModel;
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
        private readonly Thread _thread;
        private int _clicksRunning;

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
            _thread = thread;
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
            Interlocked.Increment(ref _clicksRunning);
            Form.BeginInvoke(new MethodInvoker(() =>
            {
                Item(name).PerformClick();
                Interlocked.Decrement(ref _clicksRunning);
            }));
        }

        /// <summary>Waits for the menu to be enabled again, as each job's end enables it.</summary>
        public void WaitIdle()
        {
            Until(() => Ui(() => Form.MainMenuStrip.Enabled && !Field<bool>("_processRunning")));
        }

        /// <summary>
        /// Waits for a modal window that fits, acts on it on its own thread, waits for it to close
        /// and returns it.
        /// </summary>
        public static Form Answer(Func<Form, bool> which, Action<Form> act)
        {
            Form found = null;
            Until(() => (found = OpenForms().FirstOrDefault(f => f.IsHandleCreated && f.Visible && which(f))) != null);
            found.Invoke(new MethodInvoker(() => act(found)));
            Until(() => found.IsDisposed || !found.Visible);
            return found;
        }

        /// <summary>Waits for a message box whose text holds that part, presses its button and returns its text.</summary>
        public static string AnswerMessage(string part = "")
        {
            Func<Form, string> text = f => (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
            return text(Answer(f => f.GetType().Name == "MessageBoxForm" && text(f).Contains(part), f => ((Button)f.AcceptButton).PerformClick()));
        }

        /// <summary>
        /// Sets the folder dialog's path, clicks the menu item that opens it and presses its OK.
        /// </summary>
        public void ChooseFolder(string dialog, string item, string path)
        {
            Ui(() => Field<FolderBrowserDialog>(dialog).SelectedPath = path);
            Click(item);
            Answer(f => f.GetType().Name == "DialogForm", f => ((Button)f.AcceptButton).PerformClick());
        }

        /// <summary>Scans a folder into the library and returns the count message.</summary>
        public string AddStorage(string path)
        {
            ChooseFolder("libraryLocationFolderDialog", "chooseLibraryLocationToolStripMenuItem", path);
            var message = AnswerMessage();
            WaitIdle();
            return message;
        }

        /// <summary>Runs a Match IT pass and returns the count message.</summary>
        public string Match(string item)
        {
            Click(item);
            var message = AnswerMessage();
            WaitIdle();
            return message;
        }

        public BindingList<MainForm.GrabberItemList> Favourites
        {
            get { return Ui(() => (BindingList<MainForm.GrabberItemList>)Grid.DataSource); }
        }

        public void ImportAs(string login)
        {
            Click("importToolStripMenuItem");
            Answer(f => f is ChooseLoginBox, f =>
            {
                f.Controls["loginTextBox"].Text = login;
                ((Button)f.AcceptButton).PerformClick();
            });
        }

        public static string NewFolder()
        {
            var path = Path.Combine(Path.GetTempPath(), "fmGrabber-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// Writes a few silent MPEG frames to a file and tags them with a title and a performer,
        /// where given.
        /// </summary>
        public static string Song(string folder, string file, string title, string performer)
        {
            Directory.CreateDirectory(folder);
            var path = Path.Combine(folder, file);
            var frame = new byte[417];
            frame[0] = 0xFF; frame[1] = 0xFB; frame[2] = 0x90; frame[3] = 0x64;
            using (var stream = File.Create(path))
                for (var i = 0; i < 4; i++)
                    stream.Write(frame, 0, frame.Length);
            using (var tagged = TagLib.File.Create(path))
            {
                tagged.Tag.Title = title;
                tagged.Tag.Performers = performer == null ? new string[0] : new[] { performer };
                tagged.Save();
            }
            return path;
        }

        public static void Until(Func<bool> done)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                if (watch.ElapsedMilliseconds > 30000)
                    Assert.Fail("timed out; open windows: " + string.Join(" | ", OpenForms().Select(f => f.GetType().Name + ":" + f.Text + ":" + f.Visible + ":" + f.Enabled + ":" + f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f))));
                Thread.Sleep(50);
            }
        }

        /// <summary>A copy of Application.OpenForms, which the UI threads change while it is read.</summary>
        public static Form[] OpenForms()
        {
            while (true)
                try
                {
                    return Application.OpenForms.Cast<Form>().ToArray();
                }
                catch (InvalidOperationException)
                {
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

        /// <summary>
        /// Closes the window once its clicks have returned (a close inside a message box's loop is
        /// lost) and waits for its thread to end, so no two tests' windows overlap.
        /// </summary>
        public void Dispose()
        {
            Until(() => _clicksRunning == 0);
            if (!Form.IsDisposed)
                Ui(() => Form.Close());
            Assert.True(_thread.Join(30000), "the main window's thread did not end");
        }
    }
}
