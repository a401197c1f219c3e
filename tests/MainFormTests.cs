/*
 * Tests that drive MainForm end to end through its controls. A link is pasted into _linkBox, the
 * download window that the parse opens is awaited, and a path is typed and confirmed. The row that
 * the download adds is then watched until it finishes or fails. The explorer test puts a script
 * named explorer.exe first on PATH to capture the arguments that the finished row's button passes.
 * The proxy test runs an HttpListener that answers every request, and a host that can't resolve,
 * so the parse can succeed only through the saved proxy.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using GlacialComponents.Controls;
using gui;
using gui.Model;
using gui.Model.Views.ListView;
using Xunit;

namespace tests
{
    /// <summary>
    /// The main window's jobs, driven through its controls.
    /// </summary>
    public class MainFormTests
    {
        /// <summary>
        /// Pastes the link, saves the first quality into target from the download window and
        /// returns the row that the download got.
        /// </summary>
        private static Row download(MainForm form, string link, string target)
        {
            Kit.Field<TextBox>(form, "_linkBox").Text = link;
            Kit.Click(Kit.Field<PictureBox>(form, "_downloadButton"));
            // Parsing finishes off the UI thread, so the download window is awaited rather than
            // expected at once.
            DownloadForm window = Kit.Open<DownloadForm>();
            Kit.Field<TextBox>(window, "_pathBox").Text = target;
            Kit.Click(Kit.Field<PictureBox>(window, "_downloadButton"));
            GlacialList list = Kit.Field<GlacialList>(form, "_downloadList");
            Kit.Until(() => list.Items.Count > 0);
            // The last item is taken as the row that this download just added.
            return (Row)list.Items[list.Items.Count - 1];
        }

        [Fact]
        public void ALinkDownloadsTheChosenQualityIntoTheChosenFile()
        {
            Kit.OnUi(delegate
            {
                string dir = Kit.Folder();
                byte[] media = Kit.Media(dir, "clip.flv", 300000);
                MainForm form = new MainForm();
                form.Show();

                Row row = download(form, Kit.Page(dir, Kit.PAGE), dir + "\\saved.flv");

                Kit.Until(() => row.State == GuiState.FINISHED);
                // The target was given with a backslash before saved.flv, and the file is expected
                // at dir/saved.flv.
                Assert.Equal(media, File.ReadAllBytes(Path.Combine(dir, "saved.flv")));
            });
        }

        [Fact]
        public void TheFinishedRowsButtonShowsTheFileInExplorer()
        {
            string bin = Kit.Folder();
            string shown = Path.Combine(bin, "shown.txt");
            // The script writes its arguments, joined by spaces through "$*", into shown.txt.
            File.WriteAllText(Path.Combine(bin, "explorer.exe"), "#!/bin/sh\nprintf %s \"$*\" > '" + shown + "'\n");
            Process.Start("chmod", "+x " + Path.Combine(bin, "explorer.exe")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // The colon is the Unix PATH separator. Prepending bin makes this script the
            // explorer.exe that is found first.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                Kit.OnUi(delegate
                {
                    string dir = Kit.Folder();
                    Kit.Media(dir, "clip.flv", 1000);
                    MainForm form = new MainForm();
                    form.Show();
                    Row row = download(form, Kit.Page(dir, Kit.PAGE), dir + "\\saved.flv");
                    Kit.Until(() => row.State == GuiState.FINISHED);

                    Kit.Click(row.SubItems[5].Control);
                    Kit.Until(() => File.Exists(shown));
                    // Mono's argument parsing drops the backslash before the file name.
                    Assert.Equal("/select, " + dir + "saved.flv", File.ReadAllText(shown));
                });
            }
            finally
            {
                // PATH is restored even when the test fails, so later tests don't run the script.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void AFailedRowRestartsInItsPlaceIntoTheSameFile()
        {
            Kit.OnUi(delegate
            {
                string dir = Kit.Folder();
                byte[] media = Kit.Media(dir, "clip.flv", 1000);
                MainForm form = new MainForm();
                form.Show();
                GlacialList list = Kit.Field<GlacialList>(form, "_downloadList");

                // The "later" folder doesn't exist yet, so the row fails. Creating the folder
                // before clicking the row's button lets the restart succeed into the same path.
                Row failed = download(form, Kit.Page(dir, Kit.PAGE), dir + "\\later\\saved.flv");
                Kit.Until(() => failed.State == GuiState.ERROR);
                Directory.CreateDirectory(Path.Combine(dir, "later"));
                Kit.Click(failed.SubItems[5].Control);

                // The restart replaces the row object at index 0. Single then proves that it took
                // the old row's place and wasn't appended.
                Kit.Until(() => list.Items[0] != failed);
                Row restarted = (Row)Assert.Single(list.Items);
                Kit.Until(() => restarted.State == GuiState.FINISHED);
                Assert.Equal(media, File.ReadAllBytes(Path.Combine(dir, "later", "saved.flv")));
            });
        }

        [Fact]
        public void TheOptionsButtonOpensTheOptionsWindow()
        {
            Kit.OnUi(delegate
            {
                MainForm form = new MainForm();
                form.Show();
                Control options = Kit.Field<Control>(form, "_optionsLabel");

                // _optionsLabel is a container, and the click goes to its first child control.
                Kit.Click(options.Controls[0]);
                Kit.Open<SettingsForm>();
            });
        }

        [Fact]
        public void TheProxySavedInTheSettingsWindowCarriesTheNextParse()
        {
            // The test's server stands for the proxy: the page's host doesn't exist.
            HttpListener proxy = new HttpListener();
            // Random.Next's upper bound is exclusive, so the port is in 20000 to 39999.
            int port = new Random().Next(20000, 40000);
            proxy.Prefixes.Add("http://*:" + port + "/");
            proxy.Start();
            new Thread(delegate()
            {
                while (proxy.IsListening)
                {
                    HttpListenerContext context = proxy.GetContext();
                    // Paths ending in .flv get "media". Any other path gets Kit.PAGE, so the page
                    // request is answered with a stream that names clip.flv.
                    byte[] body = Encoding.UTF8.GetBytes(context.Request.Url.AbsolutePath.EndsWith(".flv") ? "media" : Kit.PAGE);
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
            try
            {
                Kit.OnUi(delegate
                {
                    MainForm form = new MainForm();
                    form.Show();
                    Kit.Click(Kit.Field<Button>(form, "_settingsButton"));
                    Settings settings = Kit.Open<Settings>();
                    Kit.Field<TextBox>(settings, "ProxyUrl_Tb").Text = "http://localhost:" + port;
                    // button1 saves the settings window. The proxy is expected to reach
                    // SettingsContainer.ProxyUrl, which finally clears.
                    Kit.Click(Kit.Field<Button>(settings, "button1"));

                    // The .invalid host never resolves, so the download window can open only if
                    // the page came through the proxy.
                    Kit.Field<TextBox>(form, "_linkBox").Text = "http://video.invalid/page.txt";
                    Kit.Click(Kit.Field<PictureBox>(form, "_downloadButton"));
                    Kit.Open<DownloadForm>();
                });
            }
            finally
            {
                proxy.Close();
                SettingsContainer.ProxyUrl = null;
            }
        }
    }
}
