/*
 * Takes a link from the text box and has it parsed with the current shared settings. When parsing
 * ends, the result comes back on the UI thread and does one of two things: it opens the download
 * window, or, for a reload, restarts the failed row's quality at once. Each started download gets
 * a Manager, whose row is appended to the list or put in place of the failed row, and the Manager
 * is kept in _running. The designer's 500 ms timer polls every running entry. It drops an entry
 * once its row shows FINISHED or its check throws DownloadingException.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonLib;
using DownloaderLib;
using gui.Exceptions;
using gui.Model;
using gui.Model.MainForm;

namespace gui
{
    /// <summary>
    /// Takes a link, has it parsed in the background, opens the download window on the result and
    /// lists the downloads.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Downloads the timer still polls; an entry leaves when its row reaches FINISHED or its
        /// check throws DownloadingException.
        /// </summary>
        private List<Manager> _running = new List<Manager>();

        public MainForm()
        {
            // Must run first: the loop below reads _optionsLabel.Controls, which exist only after
            // the designer code has built the label.
            InitializeComponent();
            // The label's pictures and text cover it, so they take its mouse events.
            foreach (Control part in _optionsLabel.Controls)
            {
                part.Click += _optionsLabel_Click;
                part.MouseEnter += _optionsLabel_MouseEnter;
                part.MouseLeave += _optionsLabel_MouseLeave;
                part.MouseDown += _optionsLabel_MouseDown;
                part.MouseUp += _optionsLabel_MouseUp;
            }
            AccountManager.FillGlobalSettings();
        }

        /// <summary>
        /// failed is null for a new link and is the row to replace for a reload; link and failed
        /// are captured so parsingFinished gets them back with the result.
        /// </summary>
        private void parse(string link, ParsingRequestType type, Manager failed)
        {
            DownloadCommand command = new DownloadCommand(link, SettingsContainer.ProxyUrl, SettingsContainer.ProxyLogin,
                SettingsContainer.ProxyPassword, SettingsContainer.Login, SettingsContainer.Password);
            command.ParsingType = type;
            // ParsingFinished comes on a worker thread.
            command.ParsingFinished += delegate(object sender, EventArgs e)
            {
                // BeginInvoke queues the handling on the form's thread, where dialogs and list
                // changes are allowed; a sender that is not a DownloadManager arrives as null and
                // is reported as a failure.
                BeginInvoke(new Action(delegate { parsingFinished(sender as DownloadManager, e as ParsingEventArgs, link, failed); }));
            };
            command.execute();
        }

        /// <summary>
        /// A null manager means parsing failed, and args.Message is shown; a RELOAD result restarts
        /// the failed quality, and any other result opens the download window.
        /// </summary>
        private void parsingFinished(DownloadManager manager, ParsingEventArgs args, string link, Manager failed)
        {
            if (manager == null)
            {
                MessageBox.Show(args.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (args.ParsingType == ParsingRequestType.RELOAD)
            {
                // A reload downloads the failed row's quality again into its file, without asking.
                QualityInfo previous = failed.DownloadManager.SelectedInfo;
                // Matches on both quality type and container; e.g. if the failed row was "HD" in
                // MP4, a parsed "HD" in FLV does not match, and Find returns null.
                manager.SelectedInfo = manager.LibParser.getMediaInfo().QualityInfos.Find(delegate(QualityInfo quality)
                {
                    return quality.QualityType == previous.QualityType && quality.ContainetType == previous.ContainetType;
                });
                if (manager.SelectedInfo == null)
                {
                    MessageBox.Show("Video not found", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The new download keeps the failed one's output path, so it writes to the same
                // file name.
                manager.SelectedInfo.OutputPath = previous.OutputPath;
                // Passing failed makes startDownload put the new row where the failed one was.
                startDownload(manager, link, failed);
                return;
            }

            // A null window is treated as no video found; otherwise the download starts on close
            // only if the window left a SelectedInfo, so closing without a choice starts nothing.
            DownloadForm form = DownloadForm.Instance(manager);
            if (form == null)
            {
                MessageBox.Show("Video not found", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            form.FormClosed += delegate
            {
                if (manager.SelectedInfo != null)
                    startDownload(manager, link, null);
            };
        }

        /// <summary>
        /// Needs manager.SelectedInfo set, since its Url and OutputPath build the downloader.
        /// </summary>
        private void startDownload(DownloadManager manager, string link, Manager failed)
        {
            HTTPDownloader downloader = new HTTPDownloader(manager.SelectedInfo.Url, manager.SelectedInfo.OutputPath);
            manager.LibDownloader = downloader;
            // Built before the download starts, so that its finish handler is in place.
            Manager download = new Manager(manager);
            // ReloadLink parses the same link again as a RELOAD with this download as the failed
            // one, so its replacement takes this row's place.
            download.RefreshRow += delegate { _downloadList.Invalidate(); };
            download.ReloadLink += delegate { parse(link, ParsingRequestType.RELOAD, download); };

            // Gives -1 when there is no failed row or its row has left the list, and then the row
            // is appended; e.g. a failed row at index 2 is overwritten in slot 2.
            int index = failed == null ? -1 : _downloadList.Items.IndexOf(failed.Row);
            if (index < 0)
                _downloadList.Items.Add(download.Row);
            else
                _downloadList.Items[index] = download.Row;

            // Registered for polling before the transfer is started.
            _running.Add(download);
            downloader.start();
        }

        private void _pollTimer_Tick(object sender, EventArgs e)
        {
            // Loops over a copy because entries are removed inside the loop; removing from the
            // list being enumerated would throw InvalidOperationException.
            foreach (Manager download in _running.ToArray())
            {
                try
                {
                    download.checkChanges();
                    if (download.Row.State == GuiState.FINISHED)
                        _running.Remove(download);
                }
                catch (DownloadingException)
                {
                    // The row already shows the error.
                    _running.Remove(download);
                }
            }
        }

        private void _downloadButton_Click(object sender, EventArgs e)
        {
            // A fresh link, with no row to replace.
            parse(_linkBox.Text, ParsingRequestType.GENERAL, null);
        }

        private void _optionsLabel_Click(object sender, EventArgs e)
        {
            // Opens SettingsForm, not the Settings window of the other button; nothing is copied
            // back from it here.
            new SettingsForm().Show(this);
        }

        private void _settingsButton_Click(object sender, EventArgs e)
        {
            // The window edits this copy of the five shared values, so SettingsContainer keeps its
            // old values while the window is open.
            SettingsContainerImpl container = new SettingsContainerImpl();
            container.Login = SettingsContainer.Login;
            container.Password = SettingsContainer.Password;
            container.ProxyUrl = SettingsContainer.ProxyUrl;
            container.ProxyLogin = SettingsContainer.ProxyLogin;
            container.ProxyPassword = SettingsContainer.ProxyPassword;

            Settings settings = new Settings(container);
            // What the window saves is used from the next parse on.
            settings.FormClosed += delegate
            {
                // Copied back on every close, whatever the window did with the copy.
                SettingsContainer.Login = container.Login;
                SettingsContainer.Password = container.Password;
                SettingsContainer.ProxyUrl = container.ProxyUrl;
                SettingsContainer.ProxyLogin = container.ProxyLogin;
                SettingsContainer.ProxyPassword = container.ProxyPassword;
            };
            settings.Show(this);
        }

        #region Highlight buttons
        private void _downloadButton_MouseDown(object sender, MouseEventArgs e)
        {
            _downloadButton.Image = Resource.MainFormDownload_down;
        }

        private void _downloadButton_MouseEnter(object sender, EventArgs e)
        {
            _downloadButton.Image = Resource.MainFormDownload_over;
        }

        private void _downloadButton_MouseLeave(object sender, EventArgs e)
        {
            _downloadButton.Image = Resource.MainFormDownload_normal;
        }

        /// <summary>
        /// Back to the hover image rather than normal, because the pointer is still over the
        /// button; MouseLeave restores normal.
        /// </summary>
        private void _downloadButton_MouseUp(object sender, MouseEventArgs e)
        {
            _downloadButton.Image = Resource.MainFormDownload_over;
        }

        private void _optionsLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // The image is set on the label itself, though the events come from its child controls
            // wired in the constructor.
            _optionsLabel.BottomImage = Resource.MainFormOptions_down;
        }

        private void _optionsLabel_MouseEnter(object sender, EventArgs e)
        {
            _optionsLabel.BottomImage = Resource.MainFormOptions_over;
        }

        private void _optionsLabel_MouseLeave(object sender, EventArgs e)
        {
            _optionsLabel.BottomImage = Resource.MainFormOptions_normal;
        }

        private void _optionsLabel_MouseUp(object sender, MouseEventArgs e)
        {
            _optionsLabel.BottomImage = Resource.MainFormOptions_over;
        }
        #endregion
    }
}
