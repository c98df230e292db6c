using System;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace fmGrabber
{
    /// <summary>
    /// Reads a user's loved tracks from the Last.fm web service, whose root and API key are the
    /// appSettings LastFmApiRoot and LastFmApiKey.
    /// </summary>
    public static class XmlApiUtil
    {
        /// <summary>
        /// Downloads every page of the login's loved tracks, a progress step a page, until the
        /// last page or the form's cancel flag. Artist and title are upper-cased and trimmed, as
        /// the library is after a scan. An error of the service is shown and gives an empty list.
        /// </summary>
        public static BindingList<MainForm.GrabberItemList> DownloadAndImportUserLoved(MainForm form, string login)
        {
            var loved = new BindingList<MainForm.GrabberItemList>();
            var progressBar = form.GetProgressBar();
            try
            {
                var page = 1;
                int totalPages;
                do
                {
                    var lovedTracks = DownloadPage(login, page).Element("lovedtracks");
                    totalPages = (int)lovedTracks.Attribute("totalPages");
                    foreach (var track in lovedTracks.Elements("track"))
                        loved.Add(new MainForm.GrabberItemList
                        {
                            SongAuthor = ((string)track.Element("artist").Element("name")).ToUpper().Trim(),
                            SongTitle = ((string)track.Element("name")).ToUpper().Trim()
                        });
                    var first = page == 1;
                    form.Invoke(new MethodInvoker(delegate
                    {
                        if (first)
                        {
                            progressBar.Value = 0;
                            progressBar.Maximum = totalPages;
                        }
                        progressBar.PerformStep();
                    }));
                } while (page++ < totalPages && !form.GetProcessCancel());
            }
            catch (Exception ex)
            {
                form.Invoke(new MethodInvoker(() => MessageBox.Show(ex.Message)));
                return new BindingList<MainForm.GrabberItemList>();
            }
            return loved;
        }

        /// <summary>
        /// One page of user.getLovedTracks: the lfm element of an "ok" answer. A "failed" answer,
        /// which the service sends with an error status code, throws with its error message.
        /// </summary>
        private static XElement DownloadPage(string login, int page)
        {
            var url = ConfigurationManager.AppSettings["LastFmApiRoot"] + "?method=user.getlovedtracks&user=" + Uri.EscapeDataString(login)
                + "&api_key=" + Uri.EscapeDataString(ConfigurationManager.AppSettings["LastFmApiKey"] ?? "") + "&page=" + page;
            string answer;
            try
            {
                using (var client = new WebClient { Encoding = Encoding.UTF8 })
                    answer = client.DownloadString(url);
            }
            catch (WebException ex) when (ex.Response != null)
            {
                using (var reader = new StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8))
                    answer = reader.ReadToEnd();
            }
            var lfm = XElement.Parse(answer);
            if ((string)lfm.Attribute("status") != "ok")
                throw new Exception((string)lfm.Element("error"));
            return lfm;
        }
    }
}
