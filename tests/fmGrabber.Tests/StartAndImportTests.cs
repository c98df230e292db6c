/*
 * xUnit tests that drive the main form through a Driver helper and read its state through lambdas
 * passed to app.Ui. The first test checks the form's startup state. The second starts a Last.fm
 * stub and imports favourites for a known login, then for an unknown one, and checks the grid,
 * progress bar and menu text after each import.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace fmGrabber.Tests
{
    public class StartAndImportTests
    {
        [Fact]
        public void Start_ShowsTitleIconColumnsAndMenuStates()
        {
            using (var app = new Driver())
            {
                Assert.Equal("fmGrabber 2.1 -- solronor.example", app.Ui(() => app.Form.Text));
                Assert.NotNull(app.Ui(() => app.Form.Icon));
                Assert.Equal(new[] { "S", "Found", "Artist", "Title", "%", "Location" },
                    app.Ui(() => app.Grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray()));
                // All three action items must be disabled at startup, while the tsJaro90 item must
                // be checked.
                Assert.False(app.Ui(() => app.Item("processToolStripMenuItem").Enabled));
                Assert.False(app.Ui(() => app.Item("copyToDestinationToolStripMenuItem").Enabled));
                Assert.False(app.Ui(() => app.Item("removeJoinedToolStripMenuItem").Enabled));
                Assert.True(app.Ui(() => app.Item("tsJaro90").Checked));
            }
        }

        [Fact]
        public void ImportFavs_FillsGridFromEveryPage_UnknownLoginLeavesItEmpty()
        {
            using (var stub = Driver.StartLastFmStub())
            using (var app = new Driver())
            {
                try
                {
                    app.ImportAs("solronor");
                    app.WaitIdle();
                    var rows = app.Favourites;
                    Assert.Equal(new[] { "AC/DC", "DAFT PUNK", "NIRVANA", "PORTISHEAD", "MASSIVE ATTACK" }, rows.Select(r => r.SongAuthor));
                    Assert.Equal("AROUND THE WORLD", rows[1].SongTitle);
                    // Every imported row must arrive already selected.
                    Assert.All(rows, r => Assert.True(r.Selected));
                    Assert.Equal(3, app.Ui(() => app.Form.GetProgressBar().Value));
                    Assert.Contains("5", app.Ui(() => app.Item("importedFavsToolStripMenuItem").Text));

                    app.ImportAs("nobody-here");
                    // The error message is read and answered before WaitIdle is called.
                    Assert.Equal("User not found", Driver.AnswerMessage());
                    app.WaitIdle();
                    // The private _importedList field is read by name, so the test shows that the
                    // failed import cleared the five earlier rows.
                    Assert.Empty(app.Field<BindingList<MainForm.GrabberItemList>>("_importedList"));
                    Assert.Equal(0, app.Ui(() => app.Grid.Rows.Count));
                }
                finally
                {
                    // Killing the stub in finally stops it even when an assertion throws.
                    stub.Kill();
                }
            }
        }
    }
}
