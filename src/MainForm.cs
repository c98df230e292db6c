/*
 * Matches a list of favourite songs, fetched for a chosen login through XmlApiUtil, against music
 * files scanned from local folders, then copies the matched files to a chosen folder. Importing
 * fills _importedList, which is bound to the grid. Scanning adds tagged songs to _collectionList.
 * Matching fills SongFound, Selected, SongLocation and SongMatch on each favourite, and copying
 * takes the found and selected ones. Each long step runs on a new thread and touches controls only
 * through Invoke, with _processRunning and _processCancel shared as flags. MenuStatus enables menu
 * items for the step reached, so matching needs library songs and copying needs a finished match.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using fmGrabber.Properties;
using TagLib;

namespace fmGrabber
{
    public partial class MainForm : Form
    {
        //change it at each "release" code change event
        private const string Version = "2.1";

        /// <summary>
        /// Extensions include the dot, as Path.GetExtension output does, and are compared with it
        /// ignoring case.
        /// </summary>
        private readonly string[] _musicExtensions = { ".mp3", ".wav", ".flac", ".wma", ".mp4" };
        /// <summary>
        /// Picks the random interval between refreshes of the library count in the menu text during
        /// a scan.
        /// </summary>
        private readonly Random _random = new Random();

        /// <summary>
        /// Favourites shown in the grid; the grid rows and this list share indexes, and
        /// removeJoinedToolStripMenuItem_Click replaces the whole list rather than editing it.
        /// </summary>
        private BindingList<GrabberItemList> _importedList = new BindingList<GrabberItemList>();
        /// <summary>
        /// Library songs from every scanned folder; a later scan appends to it, and only
        /// clearLibraryCollectionToolStripMenuItem_Click empties it.
        /// </summary>
        private readonly List<GrabberItemList> _collectionList = new List<GrabberItemList>();

        private string _collectionPath;
        /// <summary>
        /// Set by worker threads while they run and read by the UI handlers, which refuse to start
        /// a second job while it is true.
        /// </summary>
        private bool _processRunning;
        /// <summary>
        /// Set only when the form is closing; the scan, match and copy loops poll it to stop early,
        /// and nothing resets it.
        /// </summary>
        private bool _processCancel;
        private bool _uglyReports;
        /// <summary>
        /// Threshold a Jaro-Winkler score must exceed to count as a match; its 0.9 default agrees
        /// with the 90% item checked in the designer.
        /// </summary>
        private double JaroMinimalMatch = 0.9;

        public MainForm()
        {
            InitializeComponent();
            Text = Text + " " + Version + " -- solronor.example";
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("(last) fmGrabber\n\nMade by solronor.example\nv" + Version + "\nHomepage: http://dev.solronor.example/projects/apps_fmgrabber/wiki \n\nCredits:\nLastFm - http://www.last.fm/", @"fmGrabber About");
        }

        /// <summary>
        /// Steps passed to MenuStatus; RemovedJoined has no case of its own and takes the default
        /// branch.
        /// </summary>
        public enum FmMenuStatusEnum
        {
            ChoseList = 0,
            ChoseLibrary = 1,
            PROCESS = 2,
            CopyToDest = 3,
            RemovedJoined = 4
        }

        /// <summary>
        /// Only CopyToDest enables copying and forgetting joined songs. Every branch enables
        /// matching only when the library holds at least one song, so matching stays off until a
        /// scan has added something.
        /// </summary>
        private void MenuStatus(FmMenuStatusEnum fmMenuStatus)
        {
            switch (fmMenuStatus)
            {
                case FmMenuStatusEnum.CopyToDest:
                    removeJoinedToolStripMenuItem.Enabled = true;
                    copyToDestinationToolStripMenuItem.Enabled = true;
                    processToolStripMenuItem.Enabled = _collectionList.Count > 0;
                    chooseLibraryLocationToolStripMenuItem.Enabled = true;
                    importToolStripMenuItem.Enabled = true;
                    break;
                case FmMenuStatusEnum.PROCESS:
                    removeJoinedToolStripMenuItem.Enabled = false;
                    copyToDestinationToolStripMenuItem.Enabled = false;
                    processToolStripMenuItem.Enabled = _collectionList.Count > 0;
                    chooseLibraryLocationToolStripMenuItem.Enabled = true;
                    importToolStripMenuItem.Enabled = true;
                    break;
                case FmMenuStatusEnum.ChoseLibrary:
                    removeJoinedToolStripMenuItem.Enabled = false;
                    copyToDestinationToolStripMenuItem.Enabled = false;
                    processToolStripMenuItem.Enabled = _collectionList.Count > 0;
                    chooseLibraryLocationToolStripMenuItem.Enabled = true;
                    importToolStripMenuItem.Enabled = true;
                    break;
                default: //case FmMenuStatusEnum.ChoseList:
                    removeJoinedToolStripMenuItem.Enabled = false;
                    copyToDestinationToolStripMenuItem.Enabled = false;
                    processToolStripMenuItem.Enabled = _collectionList.Count > 0;
                    chooseLibraryLocationToolStripMenuItem.Enabled = true;
                    importToolStripMenuItem.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Asks for a login in a modal box, then downloads the favourites on a worker thread and
        /// binds them to the grid; an empty or null result leaves the menus at the first step.
        /// </summary>
        private void importToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The GUI is disabled before the running check, and the early return enables it again,
            // as it was when the item was clicked.
            GuiEnabled(false);
            if (_processRunning)
            {
                MessageBox.Show(Resources.process_running_wait);
                GuiEnabled(true);
                return;
            }
            // The old list is cleared first, so a cancelled or failed import leaves an empty grid.
            if (_importedList != null)
                _importedList.Clear();

            var loginBox = new ChooseLoginBox();
            var dialogResult = loginBox.ShowDialog();
            // The chosen login is read before Dispose, since the box is not used afterwards.
            var login = loginBox.getChoosenLogin();
            loginBox.Dispose();
            if (dialogResult == DialogResult.OK && !String.IsNullOrEmpty(login))
            {
                var processThread = new Thread(() =>
                {

                    _processRunning = true;
                    // The list returned here replaces the bound list; the grid is rebound on the
                    // UI thread below, because a new list object is not seen by the old binding.
                    _importedList = XmlApiUtil.DownloadAndImportUserLoved(this, login);

                    if (_importedList != null && _importedList.Count > 0)
                    {
                        Invoke(new MethodInvoker(delegate
                        {
                            importedFavsToolStripMenuItem.Text = String.Format(Resources.imported_favs, _importedList.Count);
                            listGridView.DataSource = _importedList;
                            MenuStatus(FmMenuStatusEnum.ChoseLibrary);
                            GuiEnabled(true);
                        }));
                    }
                    else
                    {
                        Invoke(new MethodInvoker(delegate
                        {
                            MenuStatus(FmMenuStatusEnum.ChoseList);
                            GuiEnabled(true);
                        }));
                    }
                    // The flag is reset only after the Invoke above returns, because Invoke waits
                    // for the UI delegate to finish.
                    _processRunning = false;
                });
                processThread.Start();
            }
            else
            {
                MenuStatus(FmMenuStatusEnum.ChoseList);
                GuiEnabled(true);
            }
        }

        /// <summary>
        /// Lets the user add a folder to the library. The scan runs on a worker thread, and a
        /// cancelled dialog or a missing folder re-enables the GUI at once.
        /// </summary>
        private void chooseLibraryLocationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GuiEnabled(false);
            if (_processRunning)
            {
                MessageBox.Show(Resources.process_running_wait);
                GuiEnabled(true);
                return;
            }

            var dialogResult = libraryLocationFolderDialog.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                _collectionPath = libraryLocationFolderDialog.SelectedPath;
                if (Directory.Exists(_collectionPath))
                {
                    var processThread = new Thread(() =>
                    {
                        _processRunning = true;
                        if (ScanCollection())
                        {
                            // This message box is shown on the UI thread before the GUI is
                            // re-enabled.
                            Invoke(new MethodInvoker(delegate
                            {
                                MessageBox.Show(String.Format(Resources.collection_result, _collectionList.Count));
                                GuiEnabled(true);
                                MenuStatus(FmMenuStatusEnum.PROCESS);
                            }));
                        }
                        else
                            Invoke(new MethodInvoker(delegate
                            {
                                MessageBox.Show(Resources.error_collection_scan);
                                // The scan switched the bar to Marquee and may have failed before
                                // switching it back, so it is reset here.
                                progressBar.Style = ProgressBarStyle.Continuous;
                                GuiEnabled(true);
                            }));

                        _processRunning = false;
                    });
                    processThread.Start();
                    return;
                }
            }
            //cancel
            GuiEnabled(true);
            MenuStatus(FmMenuStatusEnum.ChoseLibrary);
        }

        /// <summary>
        /// Reads the tags of every music file under _collectionPath into _collectionList, then
        /// uppercases and trims all authors and titles. It returns false on cancel or on an error
        /// outside a single file.
        /// </summary>
        private bool ScanCollection()
        {
            // Position of "(" in the menu text, used to replace the count. For "Clean library data
            // (0)" it is 19, and Substring(0, 18) drops the space before it, giving "Clean library
            // data" followed by " (N)".
            var numSongIndex = clearLibraryCollectionToolStripMenuItem.Text.LastIndexOf("(", StringComparison.Ordinal);
            try
            {
                Invoke(new MethodInvoker(delegate
                {
                    progressBar.Style = ProgressBarStyle.Marquee;
                }));

                var addedCount = 0;
                // Random.Next(234) + 1 gives a value from 1 to 234, so the menu count refreshes
                // after a varying number of added songs.
                var cuttoff = _random.Next(234) + 1;

                // The extension check ignores case, so ".MP3" is picked up as ".mp3" is.
                var musicFiles =
                    from file in Directory.EnumerateFiles(_collectionPath, "*", SearchOption.AllDirectories)
                    where _musicExtensions.Any(ext => ext.Equals(Path.GetExtension(file), StringComparison.OrdinalIgnoreCase))
                    select file;

                // Files are enumerated lazily across all subfolders, so songs are added while the
                // directory walk is still going on.
                foreach (var track in musicFiles)
                {

                    TagLib.File tagfile = null;
                    try
                    {
                        tagfile = TagLib.File.Create(track);
                        // A file without a title or first performer is skipped. An empty
                        // performers array throws at index 0, and the catch below then skips that
                        // file.
                        if (tagfile.Tag.Title == null || tagfile.Tag.Performers == null || tagfile.Tag.Performers[0] == null)
                            continue;

                        var song = new GrabberItemList
                        {
                            SongTitle = tagfile.Tag.Title,
                            SongAuthor = tagfile.Tag.Performers[0],
                            SongLocation = track
                        };

                        //collection now
                        _collectionList.Add(song);

                        // addedCount counts only files that were added, not every file enumerated.
                        if ((++addedCount) % cuttoff == 0)
                        {
                            Invoke(new MethodInvoker(delegate
                            {
                                clearLibraryCollectionToolStripMenuItem.Text = clearLibraryCollectionToolStripMenuItem.Text.Substring(0, numSongIndex - 1) + " (" + _collectionList.Count + ")";
                            }));
                            cuttoff = _random.Next(234) + 1;
                        }

                    }
                    catch (Exception ex)
                    {
                        //uglyReport
                        if (_uglyReports)
                            Invoke(new MethodInvoker(delegate
                            {
                                if (tagfile != null)
                                    MessageBox.Show(Resources.ugly_file + tagfile.Name + Resources.nl + ex.Message);
                                else
                                    MessageBox.Show(Resources.ugly_file + Resources.nl + ex.Message);
                            }));
                    }
                    // Cancellation is checked after every file, including skipped and failed ones.
                    if (_processCancel)
                        return false;
                }

                // The bar now turns into a determinate count, one step per library song, for the
                // normalisation pass below.
                Invoke(new MethodInvoker(delegate
                {
                    progressBar.Style = ProgressBarStyle.Continuous;
                    progressBar.Maximum = _collectionList.Count();
                    progressBar.Value = 0;
                }));

                // Songs from earlier scans are normalised again as well; the exact comparisons in
                // ProcessCollectionJoin rely on these uppercased, trimmed values.
                foreach (var item in _collectionList )
                {
                    if (item.SongAuthor != null)
                        item.SongAuthor = item.SongAuthor.ToUpper().Trim();
                    if (item.SongTitle != null)
                        item.SongTitle = item.SongTitle.ToUpper().Trim();

                    // Invoke runs once per song and waits for the UI thread each time.
                    Invoke(new MethodInvoker(delegate
                    {
                        progressBar.PerformStep();
                    }));
                }
            }
            catch (Exception ex)
            {
                if (_uglyReports)
                    Invoke(new MethodInvoker(() => MessageBox.Show(ex.Message)));
                return false;
            }
            Invoke(new MethodInvoker(delegate
            {
                // Sets the final count after normalisation, since the refreshes in the loop happen
                // only at random intervals.
                clearLibraryCollectionToolStripMenuItem.Text = clearLibraryCollectionToolStripMenuItem.Text.Substring(0, numSongIndex - 1) + " (" + _collectionList.Count + ")";
            }));
            return true;
        }

        private void simpleCompareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            processToolStripMenuItem_Click(1);
        }

        private void regExpSpecialcharsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            processToolStripMenuItem_Click(2);
        }

        private void jaroWinklerAlgorithmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            processToolStripMenuItem_Click(3);
        }

        /// <summary>
        /// Runs the chosen comparison on a worker thread: 1 for exact equality, 2 for equality
        /// after simplification with _sCompare, 3 for Jaro-Winkler.
        /// </summary>
        private void processToolStripMenuItem_Click(int algorithm)
        {
            GuiEnabled(false);
            if (_processRunning)
            {
                MessageBox.Show(Resources.process_running_wait);
                GuiEnabled(true);
                return;
            }
            var processThread = new Thread(() =>
            {
                if (ProcessCollectionJoin(algorithm))
                {
                    Invoke(new MethodInvoker(delegate
                    {
                        // After a full run, Selected is true only for matched favourites, because
                        // _stepsAfterProcessIter clears it for the others; this count is therefore
                        // the number of matches.
                        MessageBox.Show(String.Format(Resources.collection_join_result,_importedList.Count(x => x.Selected)));
                        MenuStatus(FmMenuStatusEnum.CopyToDest);
                        GuiEnabled(true);
                    }));
                }                
                else//abort
                    Invoke(new MethodInvoker(delegate
                    {
                        MenuStatus(FmMenuStatusEnum.PROCESS);
                        GuiEnabled(true);
                    }));
            });
            processThread.Start();
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private bool _sCompare(string first, string second, Regex regexInstance)
        {
            // Both sides are lowercased and then stripped of everything except a-z and 0-9, so
            // "AC/DC" and "ac dc" both become "acdc". Accented letters and spaces are removed as
            // well. A name with nothing left, such as one wholly in another script, is compared
            // whole instead, so it does not equal every other such name.
            var firstSimple = regexInstance.Replace(first.ToLower(), "");
            return firstSimple.Length > 0 ? firstSimple.Equals(regexInstance.Replace(second.ToLower(), "")) : first.ToLower().Equals(second.ToLower());
        }


        /// <summary>
        /// For each favourite it finds a library song and records it through
        /// _stepsAfterProcessIter. Favourites are processed in parallel. Any exception, including
        /// the AggregateException from Parallel.ForEach, returns false.
        /// </summary>
        private bool ProcessCollectionJoin(int algorithm)
        {
            try
            {
                // One Regex instance is shared by all parallel iterations; its matching methods
                // are thread-safe.
                var simpl = new Regex("[^a-z0-9]");

                Invoke(new MethodInvoker(delegate
                {
                    progressBar.Value = 0;
                    progressBar.Maximum = _importedList.Count();
                }));


                switch (algorithm)
                {
                    case 1:
                        //Simple Compare
                        Parallel.ForEach(
                           _importedList,
                           (one, state) =>
                           {
                               // Exact ordinal, case-sensitive equality against the uppercased
                               // library values; List.Find returns the first such song in library
                               // order.
                               var winner = _collectionList.Find(i => i.SongTitle.Equals(one.SongTitle) && i.SongAuthor.Equals(one.SongAuthor));
                               _stepsAfterProcessIter(winner, one, state, 1);
                           }
                        );
                        break;
                    case 2:
                        //RegExp Compare
                        Parallel.ForEach(_importedList,
                                            (one, state) =>
                                            {
                                                // An exact match of both fields passes first;
                                                // otherwise both title and author must agree after
                                                // simplification with _sCompare.
                                                var winner =
                                                    _collectionList.Find(
                                                        i =>
                                                        (i.SongTitle.Equals(one.SongTitle) && i.SongAuthor.Equals(one.SongAuthor))
                                                        ||
                                                        (_sCompare(i.SongTitle, one.SongTitle, simpl) && _sCompare(i.SongAuthor, one.SongAuthor, simpl))
                                                        );
                                                _stepsAfterProcessIter(winner, one, state, 1);
                                            });
                        break;
                    case 3:
                        //Jaro Winkler implementation 
                        Parallel.ForEach(_importedList,
                        (one, state) =>
                        {
                            // Each favourite starts from the current threshold, so a song is taken
                            // only when its score is strictly higher. For a threshold of 0.9,
                            // title 0.95 and author 0.85 average 0.90 and are rejected, while 0.96
                            // and 0.90 average 0.93 and are taken.
                            double bestMatchScore = JaroMinimalMatch;
                            GrabberItemList bestMatch = null;
                            var bestMatchLock = new object();
                            // The inner loop runs over the whole library for every favourite, and
                            // the outer loop also runs in parallel. The compare-and-set of
                            // bestMatchScore and bestMatch runs under a lock, so the best song wins
                            // with its own score.
                            Parallel.ForEach(_collectionList, (song, innerState) =>
                            {
                                // Title and author weigh equally; the two proximities are
                                // averaged.
                                var score = JaroWinklerUtil.proximity(song.SongTitle, one.SongTitle) + JaroWinklerUtil.proximity(song.SongAuthor, one.SongAuthor);
                                score /= 2;
                                lock (bestMatchLock)
                                {
                                    if (score > bestMatchScore)
                                    {
                                        bestMatchScore = score;
                                        bestMatch = song;
                                        if (2.0.Equals(score))
                                            innerState.Stop();
                                    }
                                }
                            });//inner parallel
                            //Winner RESULTS - step
                            _stepsAfterProcessIter(bestMatch, one, state, bestMatchScore);

                        }); //outer parallel
                        break;
                }//switch algo 

            }
            catch (Exception ex)
            {
                if (_uglyReports)
                    Invoke(new MethodInvoker(() => MessageBox.Show(ex.Message)));
                return false;
            }
            return true;
        }


        /// <summary>
        /// Called from parallel workers once per favourite: it steps the progress bar, then marks
        /// the favourite as matched or not. match is a fraction, so 1 is used for the exact
        /// algorithms.
        /// </summary>
        private void _stepsAfterProcessIter(GrabberItemList winner, GrabberItemList one, ParallelLoopState state, double match)
        {
            Invoke(new MethodInvoker(delegate
            {
                progressBar.PerformStep();
            }));

            // An unmatched favourite is deselected so that it is left out of the copy; SongFound
            // keeps its previous value.
            if (winner == null)
            {
                one.Selected = false;
                return;
            }

            one.Selected = true;
            one.SongFound = true;
            one.SongLocation = winner.SongLocation;
            // Turns the fraction into a percentage with one decimal: 0.9234 / 0.01 = 92.34, which
            // rounds to 92.3, and exact matches show 100.
            one.SongMatch = Math.Round(match/0.01, 1);

            // Stopping the loop state ends the parallel loop early; iterations already running
            // still finish.
            if (_processCancel)
                state.Stop();
        }

        /// <summary>
        /// Disables the whole menu strip and the grid; this is how every long job blocks further
        /// input until it ends.
        /// </summary>
        private void GuiEnabled(bool enabled)
        {
            MainMenuStrip.Enabled = enabled;
            listGridView.Enabled = enabled;
        }

        /// <summary>
        /// A click on any column header inverts the S value of every row one by one, so rows that
        /// differ stay different. The row index is used as the list index, which holds only while
        /// grid order equals list order.
        /// </summary>
        private void listGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            foreach (DataGridViewRow row in listGridView.Rows)
            {
                var selected = !Convert.ToBoolean(row.Cells[songCopyDataGridViewCheckBoxColumn.Name].Value);
                row.Cells[songCopyDataGridViewCheckBoxColumn.Name].Value = selected;
                // The bound item is also updated directly, so Selected changes without waiting for
                // the grid to commit the cell edit.
                _importedList[row.Index].Selected = selected;
            }

        }

        /// <summary>
        /// A click on any cell of a row toggles that row's S value, keeping the cell and the bound
        /// item in step.
        /// </summary>
        private void listGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with row index -1 and are handled by the column header handler.
            if (e.RowIndex == -1)
                return;
            var selected = !Convert.ToBoolean(listGridView.Rows[e.RowIndex].Cells[songCopyDataGridViewCheckBoxColumn.Name].Value);
            listGridView.Rows[e.RowIndex].Cells[songCopyDataGridViewCheckBoxColumn.Name].Value = selected;
            _importedList[e.RowIndex].Selected = selected;
        }

        /// <summary>
        /// Empties the library and restores the default menu text; the scan later finds its count
        /// by the last "(" in that text.
        /// </summary>
        private void clearLibraryCollectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _collectionList.Clear();
            clearLibraryCollectionToolStripMenuItem.Text = Resources.gui_default_menu_collection;
            MenuStatus(FmMenuStatusEnum.ChoseLibrary);
        }

        /// <summary>
        /// Copies the found and selected favourites into a chosen folder on a worker thread; a
        /// cancelled dialog only re-enables the GUI.
        /// </summary>
        private void copyToDestinationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GuiEnabled(false);
            var dialogResult = copyDestinationFolderDialog.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                var processThread = new Thread(() =>
                {
                    _processRunning = true;
                    // The GUI is re-enabled whether CopyFiles succeeds or fails.
                    var copied = CopyFiles(copyDestinationFolderDialog.SelectedPath);
                    Invoke(new MethodInvoker(delegate
                    {
                        if (copied)
                            MessageBox.Show(Resources.finished);
                        GuiEnabled(true);
                    }));
                    _processRunning = false;
                });
                processThread.Start();
                return;
            }
            GuiEnabled(true);
        }

        /// <summary>
        /// Creates the target folder when needed and copies each found, selected source file into
        /// it, stepping the bar per copy. It returns false on cancel or on any exception, so files
        /// copied up to that point stay in place.
        /// </summary>
        private bool CopyFiles(string selectedPath)
        {
            try
            {
                if (!Directory.Exists(selectedPath))
                {
                    Directory.CreateDirectory(selectedPath);
                }
                // The query is lazy; it is evaluated once by Count() for the bar maximum and again
                // by the foreach.
                var foundAndSelected = from x in _importedList
                                       where x.SongFound
                                        && x.Selected
                                       select x;
                Invoke(new MethodInvoker(delegate
                {
                    progressBar.Value = 0;
                    progressBar.Maximum = foundAndSelected.Count();
                }));

                foreach (var x in foundAndSelected)
                {
                    // A missing source file is skipped without a progress step, so the bar may
                    // stop short of its maximum.
                    if (System.IO.File.Exists(x.SongLocation))
                    {
                        var filename = System.IO.Path.GetFileName(x.SongLocation);
                        var destpath = selectedPath + "\\" + filename;

                        //jezeli plik istnieje
                        if (System.IO.File.Exists(destpath))
                        {
                            // Name clashes get a numeric suffix: with "song.mp3" taken,
                            // "song_1.mp3" is tried, then "song_2.mp3", until a free name is
                            // found.
                            var copyNumber = 1;
                            do
                            {
                                filename = Path.GetFileNameWithoutExtension(x.SongLocation) + "_" + (copyNumber++) + Path.GetExtension(x.SongLocation);
                                destpath = selectedPath + "\\" + filename;
                            } while (System.IO.File.Exists(destpath));

                        }

                        System.IO.File.Copy(x.SongLocation, destpath);
                        Invoke(new MethodInvoker(delegate
                        {
                            progressBar.PerformStep();
                        }));
                        // Cancellation is checked only after a file has been copied.
                        if (_processCancel)
                            return false;
                    }
                }
            }
            catch (Exception ex)
            {
                if (_uglyReports)
                    Invoke(new MethodInvoker(() => MessageBox.Show(ex.Message)));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Closing is not cancelled: the flag asks running loops to stop, and the worker threads,
        /// which are foreground threads by default, keep the process alive until they return.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_processRunning)
            {
                _processCancel = true;
                MessageBox.Show(Resources.exit_abort);
            }
        }

        /// <summary>
        /// With CheckOnClick set, Checked has already been toggled when this runs, so it holds the
        /// new state. While on, worker errors are shown in message boxes.
        /// </summary>
        private void uglyReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (uglyReportToolStripMenuItem.Checked)
            {
                MessageBox.Show(Resources.debug_uglyreports_tip);
                uglyReportToolStripMenuItem.BackColor = Color.Lime;
                _uglyReports = true;
            }
            else
            {
                uglyReportToolStripMenuItem.BackColor = Control.DefaultBackColor;
                _uglyReports = false;
            }
        }

        /// <summary>
        /// Keeps only favourites with SongFound false in a new list and rebinds the grid to it; the
        /// library is not changed.
        /// </summary>
        private void removeJoinedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GuiEnabled(false);
            IEnumerable<GrabberItemList> notJoined = _importedList.Where(all => all.SongFound == false);
            _importedList = new BindingList<GrabberItemList>(notJoined.ToList());
            listGridView.DataSource = _importedList;
            MenuStatus(FmMenuStatusEnum.RemovedJoined);
            GuiEnabled(true);

        }

        /// <summary>
        /// Gives other code the progress bar, so it can report progress on this form.
        /// </summary>
        public ProgressBar GetProgressBar()
        {
            return progressBar;
        }

        /// <summary>
        /// Gives other code the cancel flag set when the form closes.
        /// </summary>
        public bool GetProcessCancel()
        {
            return _processCancel;
        }

        //grabber item class
        public class GrabberItemList
        {
            /// <summary>
            /// New items start selected and not found, with an empty location. SongMatch stays 0
            /// until a match is recorded.
            /// </summary>
            public GrabberItemList()
            {
                Selected = true;
                SongLocation = "";
                SongFound = false;
            }

            /// <summary>
            /// The grid columns bind to these property names through DataPropertyName, so renaming
            /// a property breaks its column.
            /// </summary>
            [DisplayName("S")]
            public bool Selected { get; set; }
            [DisplayName("Found")]
            public bool SongFound { get; set; }
            [DisplayName("Artist")]
            public string SongAuthor { get; set; }
            [DisplayName("Title")]
            public string SongTitle { get; set; }
            [DisplayName("%")]
            public double SongMatch { get; set; }
            [DisplayName("Location")]
            public string SongLocation { get; set; }
        }

        /// <summary>
        /// Clears every threshold item so that each click handler below leaves exactly one checked,
        /// like a radio group.
        /// </summary>
        private void UncheckJaroTs()
        {
            tsJaro50.Checked = false;
            tsJaro60.Checked = false;
            tsJaro70.Checked = false;
            tsJaro80.Checked = false;
            tsJaro90.Checked = false;
            tsJaro95.Checked = false;
        }

        /// <summary>
        /// Each handler checks its own item and sets the threshold that the next Jaro-Winkler run
        /// reads.
        /// </summary>
        private void tsJaro50_Click(object sender, EventArgs e)
        {
            UncheckJaroTs(); tsJaro50.Checked = true;
            JaroMinimalMatch = 0.50;
        }

        private void tsJaro60_Click(object sender, EventArgs e)
        {
            UncheckJaroTs(); tsJaro60.Checked = true;
            JaroMinimalMatch = 0.60;
        }

        private void tsJaro70_Click(object sender, EventArgs e)
        {
            UncheckJaroTs(); tsJaro70.Checked = true;
            JaroMinimalMatch = 0.70;
        }

        private void tsJaro80_Click(object sender, EventArgs e)
        {
            UncheckJaroTs(); tsJaro80.Checked = true;
            JaroMinimalMatch = 0.80;
        }

        private void tsJaro90_Click(object sender, EventArgs e)
        {
            UncheckJaroTs(); tsJaro90.Checked = true;
            JaroMinimalMatch = 0.90;
        }

        private void tsJaro95_Click(object sender, EventArgs e)
        {
            UncheckJaroTs(); tsJaro95.Checked = true;
            JaroMinimalMatch = 0.95;
        }
    }
}
