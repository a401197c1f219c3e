using System.IO;
using System.Threading;
using System.Windows.Forms;
using DownloaderLib;
using gui.Exceptions;
using gui.Model;
using Xunit;

namespace tests
{
    /// <summary>
    /// DownloadCommand and Manager on pages and files that the tests make.
    /// </summary>
    public class DownloadTests
    {
        [Fact]
        public void AGoodPageGivesTheManagerWithItsMediaInfo()
        {
            string dir = Kit.Folder();
            Kit.Media(dir, "clip.flv", 1572864);
            var result = Kit.Parse(Kit.Page(dir, Kit.PAGE));

            // An empty message is what ParsingEventArgs carries on success.
            Assert.Equal(string.Empty, result.Item2.Message);
            var info = result.Item1.LibParser.getMediaInfo();
            Assert.Equal("Clip", info.Title);
            Assert.Equal(61, info.Duration);
            // The size comes from the media file on disk: 1572864 bytes, not any value on the
            // page.
            Assert.Equal(1572864, Assert.Single(info.QualityInfos).FileSize);
        }

        /// <summary>
        /// The cases are: a link to a file that doesn't exist, a page without a title, a stream
        /// naming a file that isn't there, and a page with no stream. Only the last gives "Video
        /// not found".
        /// </summary>
        [Theory]
        [InlineData(null, "Inserted link error")]
        [InlineData("duration=61\nstream=Medium|FLV|clip.flv\n", "Inserted link error")]
        [InlineData("title=Clip\nstream=Medium|FLV|missing.flv\n", "Inserted link error")]
        [InlineData("title=Clip\nduration=61\n", "Video not found")]
        public void ABadLinkOrPageGivesNoManagerAndTheReason(string page, string message)
        {
            string dir = Kit.Folder();
            Kit.Media(dir, "clip.flv", 1000);
            string link = page == null ? new System.Uri(Path.Combine(dir, "none.txt")).AbsoluteUri : Kit.Page(dir, page);
            var result = Kit.Parse(link);

            Assert.Null(result.Item1);
            Assert.Equal(message, result.Item2.Message);
        }

        /// <summary>
        /// Picks the first quality and sets the same target as its output path and as the
        /// HTTPDownloader's file. It then wraps the manager in a Manager. Nothing is started here.
        /// </summary>
        private static Manager startable(string dir, string target)
        {
            DownloadManager manager = Kit.Parse(Kit.Page(dir, Kit.PAGE)).Item1;
            manager.SelectedInfo = manager.LibParser.getMediaInfo().QualityInfos[0];
            manager.SelectedInfo.OutputPath = target;
            manager.LibDownloader = new HTTPDownloader(manager.SelectedInfo.Url, target);
            return new Manager(manager);
        }

        [Fact]
        public void PauseHoldsTheDownloadAndResumeFinishesIt()
        {
            Kit.OnUi(delegate
            {
                string dir = Kit.Folder();
                byte[] media = Kit.Media(dir, "clip.flv", 500000);
                string target = Path.Combine(dir, "saved.flv");
                Manager download = startable(dir, target);
                Control action = download.Row.SubItems[5].Control;

                // The first click on a row that hasn't started is expected to put it in PAUSED.
                Kit.Click(action);
                Assert.Equal(GuiState.PAUSED, download.Row.State);
                (download.DownloadManager.LibDownloader as HTTPDownloader).start();
                // The downloader is started directly. After half a second of waiting and pumping
                // messages, the row must still be PAUSED, which shows that the pause holds the
                // transfer.
                Thread.Sleep(500);
                Application.DoEvents();
                Assert.Equal(GuiState.PAUSED, download.Row.State);

                // The second click resumes. Until pumps messages until the row finishes, and then
                // the saved bytes must equal the media's bytes.
                Kit.Click(action);
                Kit.Until(() => download.Row.State == GuiState.FINISHED);
                Assert.Equal(media, File.ReadAllBytes(target));
            });
        }

        [Fact]
        public void ADownloadWhoseFileCantBeWrittenFailsItsRow()
        {
            Kit.OnUi(delegate
            {
                string dir = Kit.Folder();
                Kit.Media(dir, "clip.flv", 1000);
                // The target's "missing" folder is never created, so the download can't write its
                // file.
                Manager download = startable(dir, Path.Combine(dir, "missing", "saved.flv"));
                (download.DownloadManager.LibDownloader as HTTPDownloader).start();

                // checkChanges is polled until it throws DownloadingException. By then the row is
                // expected to show ERROR.
                Kit.Until(delegate
                {
                    try
                    {
                        download.checkChanges();
                        return false;
                    }
                    catch (DownloadingException)
                    {
                        return true;
                    }
                });
                Assert.Equal(GuiState.ERROR, download.Row.State);
            });
        }
    }
}
