/*
 * End-to-end tests of the main window's jobs: each test opens its own window through Driver and
 * ends it with Dispose. A class fixture starts the server that Driver.StartLastFmStub launches and
 * writes tagged MP3 folders once; the tests only read these folders. Tests built on Prepared
 * import solronor, whose five favourites come in the order AC/DC, Nirvana, Daft Punk, Portishead,
 * Massive Attack, and scan the main folder. Each then runs a job from its menu and checks the
 * job's message, the favourites' match fields and the enabled menu items.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace fmGrabber.Tests
{
    /// <summary>
    /// The jobs of the main window after the start and the import, each from its menu item or grid
    /// event, on the Last.fm stand-in's favourites of "solronor" and music files made here.
    /// </summary>
    public class JobTests : IClassFixture<JobTests.Music>
    {
        /// <summary>
        /// Built once before the first test of the class and disposed after the last, so every test
        /// sees the same files and the same running server.
        /// </summary>
        public sealed class Music : IDisposable
        {
            /// <summary>
            /// A field initializer, so it runs before the constructor body; StartLastFmStub returns
            /// only once the port accepts connections, so any import that follows finds the server
            /// listening.
            /// </summary>
            public readonly Process Stub = Driver.StartLastFmStub();
            public readonly string Library = Driver.NewFolder();
            public readonly string SecondLibrary = Driver.NewFolder();
            public readonly string BadLibrary = Driver.NewFolder();
            public readonly string OtherScriptLibrary = Driver.NewFolder();
            /// <summary>
            /// Paths returned by Song, kept for the tests' checks on SongLocation.
            /// </summary>
            public readonly string AcDc, Nirvana, GloryBoxx, BadSong, Kukushka;

            public Music()
            {
                // Performer AC DC rather than AC/DC, so the exact pass misses it and only the
                // special-character and Jaro-Winkler passes can tie it to the favourite.
                AcDc = Driver.Song(Library, "back_in_black.mp3", "Back In Black", "AC DC");
                Nirvana = Driver.Song(Library, "come_as_you_are.mp3", "Come as You Are", "Nirvana");
                // One letter off the favourite's GLORY BOX title, so only Jaro-Winkler can find
                // it.
                GloryBoxx = Driver.Song(Library, "glory_boxx.mp3", "Glory Boxx", "Portishead");
                // A second Portishead file in a subfolder, a rival candidate for the same
                // favourite, against which Jaro-Winkler must still pick Glory Boxx.
                Driver.Song(Path.Combine(Library, "live"), "glory_box_live.mp3", "Glory Box Live", "Portishead");
                Driver.Song(Library, "untitled.mp3", null, "Nobody");
                // With the untitled song and this text file the folder holds six files, of which
                // the scan reports four songs.
                File.WriteAllText(Path.Combine(Library, "notes.txt"), "not music");
                // One more song in a separate folder, so adding it moves the library from 4 to 5.
                Driver.Song(SecondLibrary, "around_the_world.mp3", "Around the World", "Daft Punk");
                // No performer: the tests expect this file to give no song and, with ugly reports
                // on, a Bad file message.
                BadSong = Driver.Song(BadLibrary, "bad.mp3", "Title Only", null);
                Driver.Song(OtherScriptLibrary, "utekai.mp3", "Утекай", "Мумий Тролль");
                // Its path is what the kino import's second favourite must resolve to.
                Kukushka = Driver.Song(OtherScriptLibrary, "kukushka.mp3", "Кукушка", "AC DC");
            }

            public void Dispose()
            {
                // Only the server process is ended; the temporary folders stay on disk.
                Stub.Kill();
            }
        }

        private readonly Music _music;

        public JobTests(Music music)
        {
            _music = music;
        }

        /// <summary>
        /// WaitIdle between the import and the scan lets the import finish and re-enable the menu
        /// before the scan's menu item is clicked.
        /// </summary>
        private Driver Prepared()
        {
            var app = new Driver();
            app.ImportAs("solronor");
            app.WaitIdle();
            app.AddStorage(_music.Library);
            return app;
        }

        /// <summary>
        /// Keeps the favourites' grid order, so the expected arrays list artists in that order.
        /// </summary>
        private static string[] FoundAuthors(Driver app)
        {
            return app.Favourites.Where(f => f.SongFound).Select(f => f.SongAuthor).ToArray();
        }

        /// <summary>
        /// The second scan adds to the library instead of replacing it, and the clean item's label
        /// carries the same count as the message.
        /// </summary>
        [Fact]
        public void AddStorage_AddsTaggedMusicFiles_ASecondFolderAddsToThem()
        {
            using (var app = new Driver())
            {
                Assert.Equal("Library: 4 songs.", app.AddStorage(_music.Library));
                Assert.Equal("Clean library data (4)", app.Ui(() => app.Item("clearLibraryCollectionToolStripMenuItem").Text));
                Assert.True(app.Ui(() => app.Item("processToolStripMenuItem").Enabled));

                Assert.Equal("Library: 5 songs.", app.AddStorage(_music.SecondLibrary));
                Assert.Equal("Clean library data (5)", app.Ui(() => app.Item("clearLibraryCollectionToolStripMenuItem").Text));
            }
        }

        /// <summary>
        /// Only Nirvana's artist and title equal the favourite's; a found song scores 100, is
        /// selected, and enables both copy and forget.
        /// </summary>
        [Fact]
        public void SimpleCompare_FindsEqualArtistAndTitle()
        {
            using (var app = Prepared())
            {
                Assert.Equal("Matching finished: 1 favourites selected.", app.Match("simpleCompareToolStripMenuItem"));
                var nirvana = app.Favourites.Single(f => f.SongFound);
                Assert.Equal(Tuple.Create("NIRVANA", _music.Nirvana, 100.0, true),
                    Tuple.Create(nirvana.SongAuthor, nirvana.SongLocation, nirvana.SongMatch, nirvana.Selected));
                Assert.Equal(1, app.Favourites.Count(f => f.Selected));
                Assert.True(app.Ui(() => app.Item("copyToDestinationToolStripMenuItem").Enabled && app.Item("removeJoinedToolStripMenuItem").Enabled));
            }
        }

        /// <summary>
        /// AC DC and AC/DC become equal once special characters are dropped, so two favourites are
        /// found instead of one.
        /// </summary>
        [Fact]
        public void RegExpSpecialchars_AlsoFindsNamesEqualWithoutSpecialChars()
        {
            using (var app = Prepared())
            {
                Assert.Equal("Matching finished: 2 favourites selected.", app.Match("regExpSpecialcharsToolStripMenuItem"));
                Assert.Equal(new[] { "AC/DC", "NIRVANA" }, FoundAuthors(app));
                var acdc = app.Favourites[0];
                Assert.Equal(Tuple.Create(_music.AcDc, 100.0, true), Tuple.Create(acdc.SongLocation, acdc.SongMatch, acdc.Selected));

                // Names wholly in another script reduce to "": they are then compared whole, so
                // КИНО is not taken for another such song, and КУКУШКА still finds its own.
                app.AddStorage(_music.OtherScriptLibrary);
                // The new import replaces the favourites while the library keeps both folders;
                // Nirvana is still in the library yet no longer counts as found.
                app.ImportAs("kino");
                app.WaitIdle();
                Assert.Equal("Matching finished: 1 favourites selected.", app.Match("regExpSpecialcharsToolStripMenuItem"));
                Assert.Equal(new[] { "AC/DC" }, FoundAuthors(app));
                Assert.Equal(_music.Kukushka, app.Favourites[1].SongLocation);
            }
        }

        [Fact]
        public void JaroWinkler_TakesTheBestSongStrictlyAboveTheChosenRate()
        {
            using (var app = Prepared())
            {
                // Clicked directly on the UI thread, as choosing a rate opens no dialog.
                app.Ui(() => app.Item("tsJaro95").PerformClick());
                Assert.Equal(new[] { false, false, false, false, false, true },
                    app.Ui(() => new[] { "tsJaro50", "tsJaro60", "tsJaro70", "tsJaro80", "tsJaro90", "tsJaro95" }.Select(n => app.Item(n).Checked).ToArray()));

                // AC/DC against AC DC averages 0.947: above the default 90%, not above 95%.
                Assert.Equal("Matching finished: 2 favourites selected.", app.Match("jaroWinklerAlgorithmToolStripMenuItem"));
                Assert.Equal(new[] { "NIRVANA", "PORTISHEAD" }, FoundAuthors(app));
                var portishead = app.Favourites[3];
                Assert.Equal(_music.GloryBoxx, portishead.SongLocation);
                // The expected score averages the title proximity with 1, for the equal artists,
                // then scales it to a percent rounded to one decimal.
                Assert.Equal(Math.Round((JaroWinklerUtil.proximity("GLORY BOXX", "GLORY BOX") + 1) / 2 * 100, 1), portishead.SongMatch);
            }
        }

        /// <summary>
        /// The destination's parent exists but favs does not, so the first copy makes the folder
        /// and the second, meeting the same name, adds the _1 suffix.
        /// </summary>
        [Fact]
        public void CopyToDestination_CopiesFoundFiles_RenamesTwins_ReenablesAfterAFailure()
        {
            using (var app = Prepared())
            {
                app.Match("simpleCompareToolStripMenuItem");
                var destination = Path.Combine(Driver.NewFolder(), "favs");
                for (var copy = 0; copy < 2; copy++)
                {
                    app.ChooseFolder("copyDestinationFolderDialog", "copyToDestinationToolStripMenuItem", destination);
                    Assert.Equal("Finished.", Driver.AnswerMessage());
                    app.WaitIdle();
                }
                Assert.Equal(new[] { "come_as_you_are.mp3", "come_as_you_are_1.mp3" },
                    Directory.GetFiles(destination).Select(Path.GetFileName).OrderBy(n => n));

                // A file stands where the folder would be made: the copy fails, the window comes back.
                app.ChooseFolder("copyDestinationFolderDialog", "copyToDestinationToolStripMenuItem", _music.Nirvana);
                // No message is answered here; WaitIdle passing shows the failed job still ended
                // and enabled the menu again.
                app.WaitIdle();
            }
        }

        /// <summary>
        /// After the special-character pass finds AC/DC and Nirvana, forgetting them leaves the
        /// other three favourites in order, and the grid follows the list.
        /// </summary>
        [Fact]
        public void ForgetJoined_KeepsOnlyFavouritesNotFound()
        {
            using (var app = Prepared())
            {
                app.Match("regExpSpecialcharsToolStripMenuItem");
                app.Ui(() => app.Item("removeJoinedToolStripMenuItem").PerformClick());
                Assert.Equal(new[] { "DAFT PUNK", "PORTISHEAD", "MASSIVE ATTACK" }, app.Favourites.Select(f => f.SongAuthor));
                Assert.Equal(3, app.Ui(() => app.Grid.Rows.Count));
            }
        }

        /// <summary>
        /// Scanning the same folder again counts 4, not 8, which shows the clean really dropped the
        /// earlier songs.
        /// </summary>
        [Fact]
        public void CleanLibraryData_EmptiesTheLibrary()
        {
            using (var app = new Driver())
            {
                app.AddStorage(_music.Library);
                app.Ui(() => app.Item("clearLibraryCollectionToolStripMenuItem").PerformClick());
                Assert.Equal("Clean library data (0)", app.Ui(() => app.Item("clearLibraryCollectionToolStripMenuItem").Text));
                Assert.False(app.Ui(() => app.Item("processToolStripMenuItem").Enabled));
                Assert.Equal("Library: 4 songs.", app.AddStorage(_music.Library));
            }
        }

        /// <summary>
        /// The grid's protected handlers are called by reflection to raise the clicks a mouse
        /// would. Import leaves every row selected; a click on row 1 clears only that row, and a
        /// header click then flips each row, so row 1 alone ends up checked.
        /// </summary>
        [Fact]
        public void GridSelection_RowClickTogglesItsRow_HeaderClickInvertsEveryRow()
        {
            using (var app = new Driver())
            {
                app.ImportAs("solronor");
                app.WaitIdle();
                app.Ui(() => typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(app.Grid, new object[] { new DataGridViewCellEventArgs(2, 1) }));
                Assert.Equal(new[] { true, false, true, true, true }, app.Favourites.Select(f => f.Selected));
                Assert.Equal(false, app.Ui(() => app.Grid.Rows[1].Cells[0].Value));

                app.Ui(() => typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(app.Grid, new object[] { new DataGridViewCellMouseEventArgs(0, -1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)) }));
                Assert.Equal(new[] { false, true, false, false, false }, app.Favourites.Select(f => f.Selected));
                Assert.Equal(new object[] { false, true, false, false, false }, app.Ui(() => app.Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value).ToArray()));
            }
        }

        [Fact]
        public void UglyReports_ShowErrorsWhenChecked_SilentWhenUnchecked()
        {
            using (var app = new Driver())
            {
                app.Click("uglyReportToolStripMenuItem");
                Driver.AnswerMessage("Ugly reports are on");
                // Polled, since the flag may be set only after the tip box closes.
                Driver.Until(() => app.Field<bool>("_uglyReports"));
                Assert.Equal(System.Drawing.Color.Lime, app.Ui(() => app.Item("uglyReportToolStripMenuItem").BackColor));
                app.ChooseFolder("libraryLocationFolderDialog", "chooseLibraryLocationToolStripMenuItem", _music.BadLibrary);
                Assert.StartsWith("Bad file: " + _music.BadSong + "\n", Driver.AnswerMessage("Bad file"));
                Assert.Equal("Library: 0 songs.", Driver.AnswerMessage());
                app.WaitIdle();

                // Turning the reports off shows no dialog, or this blocking Ui call would never
                // return.
                app.Ui(() => app.Item("uglyReportToolStripMenuItem").PerformClick());
                Assert.Equal(Control.DefaultBackColor, app.Ui(() => app.Item("uglyReportToolStripMenuItem").BackColor));
                Assert.Equal("Library: 0 songs.", app.AddStorage(_music.BadLibrary));
            }
        }

        /// <summary>
        /// The About box's message must contain the version text v2.1.
        /// </summary>
        [Fact]
        public void About_ShowsTheVersion()
        {
            using (var app = new Driver())
            {
                app.Click("aboutToolStripMenuItem");
                Assert.Contains("v2.1", Driver.AnswerMessage());
            }
        }

        [Fact]
        public void Closing_WhileAScanRuns_RaisesTheCancelFlagAndTheScanStops()
        {
            // The scan waits inside its loop on a named pipe until the test writes to it.
            var folder = Driver.NewFolder();
            var pipe = Path.Combine(folder, "waiting.mp3");
            // mkfifo makes a named pipe; opening it for reading blocks until a writer opens it,
            // which holds the scan inside its loop.
            Process.Start("mkfifo", "\"" + pipe + "\"").WaitForExit();
            var app = new Driver();
            app.ChooseFolder("libraryLocationFolderDialog", "chooseLibraryLocationToolStripMenuItem", folder);
            // The close must come while the scan is running, so the test waits for the flag first.
            Driver.Until(() => app.Field<bool>("_processRunning"));

            // BeginInvoke, since closing during a job opens a message box that would block an
            // Invoke call.
            app.Form.BeginInvoke(new MethodInvoker(app.Form.Close));
            Driver.Until(() => app.Field<bool>("_processCancel"));
            // Opening and closing the pipe for writing ends the scan's blocked read, so its loop
            // can see the cancel flag.
            File.OpenWrite(pipe).Dispose();
            Assert.Equal("The library scan failed or was cancelled.", Driver.AnswerMessage("scan failed"));
            Assert.Equal("A process is running: it is being cancelled.", Driver.AnswerMessage("being cancelled"));
            // The window closes itself once the scan stops, so Dispose finds it disposed and only
            // joins its thread.
            Driver.Until(() => app.Form.IsDisposed);
            app.Dispose();
        }
    }
}
