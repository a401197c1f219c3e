/*
 * Ties one download to one list row. The constructor builds the row from the parser's media info
 * and the selected file size, then subscribes to the row's user actions, its refresh requests and
 * the HTTP downloader's finish event. Every state change goes through userActionOccured, which
 * switches on the state and submitter in the event args and either changes the downloader, updates
 * the row, opens Explorer or raises ReloadLink. checkChanges pulls error and progress from the
 * downloader, sending errors through the same handler before throwing.
 */
using System;
using System.Diagnostics;
using System.IO;
using CommonLib;
using DownloaderLib;
using gui.Exceptions;
using gui.Model.Views.ListView;

namespace gui.Model
{
    internal interface ICommand
    {
        object execute();
    }

    public sealed class Manager
    {
        //--------------- properties and members ----------------
        private Row _row;
        /// <summary>
        /// Must be assigned before events fire, since every handler dereferences it.
        /// </summary>
        private DownloadManager _downloadManager;
        //------------------- events ------------------
        public EventHandler RefreshRow;
        public EventHandler ReloadLink;
        //---------------------- getters --------------------
        public Row Row { get { return _row; } }
        public DownloadManager DownloadManager { get { return _downloadManager; } }
        //-------------------- constructors ------------------
        public Manager(DownloadManager dManager)
        {
            _row = new Row(dManager.LibParser.getMediaInfo().Title
                                , dManager.LibParser.getMediaInfo().Duration.ToString()
                                , dManager.SelectedInfo.FileSize.ToString());
            // Row events come back into userActionOccured, and row refresh requests are re-raised
            // through RefreshRow.
            _row.UserActionOccured += userActionOccured;
            _row.RefreshRow += refreshRow;
            _downloadManager = dManager;
            (_downloadManager.LibDownloader as HTTPDownloader).DownloadFinishedEventHandler += downloadFinished;
        }
        //------------------- events -------------------------
        private void userActionOccured(object sender, EventArgs e)
        {
            // The state in the args is the row's current state. A user action on DOWNLOADING
            // suspends and shows PAUSED, and one on PAUSED resumes and shows DOWNLOADING.
            switch ((e as GuiStateEventArgs).State)
            {
                case GuiState.DOWNLOADING:
                    _downloadManager.LibDownloader.suspend();
                    _row.State = GuiState.PAUSED;
                    break;
                case GuiState.PAUSED:
                    _downloadManager.LibDownloader.resume();
                    _row.State = GuiState.DOWNLOADING;
                    break;
                case GuiState.FINISHED:
                    // A process-raised FINISHED only marks the row. A user action on a finished
                    // row opens Explorer on the output file if it still exists, and any failure
                    // there is swallowed.
                    switch ((e as GuiStateEventArgs).EventSubmitter)
                    {
                        case EventSubmitter.PROCESS:
                            _row.State = GuiState.FINISHED;
                            break;
                        case EventSubmitter.USER_ACTION:
                            try
                            {
                                if (!string.IsNullOrEmpty(_downloadManager.SelectedInfo.OutputPath) && File.Exists(_downloadManager.SelectedInfo.OutputPath))
                                {
                                    // The "/select," switch opens the containing folder with the
                                    // file highlighted.
                                    string argument = "/select, " + _downloadManager.SelectedInfo.OutputPath;
                                    Process.Start("explorer.exe", argument);
                                }
                            }
                            catch
                            {
                            }
                            break;
                    }
                    break;
                case GuiState.ERROR:
                    // A process error marks the row ERROR and aborts the downloader. A user action
                    // on an errored row is passed on through ReloadLink with the same args.
                    switch ((e as GuiStateEventArgs).EventSubmitter)
                    {
                        case EventSubmitter.PROCESS:
                            _row.State = GuiState.ERROR;
                            _downloadManager.LibDownloader.abort();
                            break;
                        case EventSubmitter.USER_ACTION:
                            if (ReloadLink != null)
                            {
                                ReloadLink(this, e);
                            }
                            break;
                    }
                    break;
            }
        }

        private void downloadFinished(object sender, EventArgs e)
        {
            // Progress is forced to 100 first, then the shared handler is reused with FINISHED
            // from PROCESS, so the row ends up FINISHED.
            _row.Progress = 100;
            GuiStateEventArgs gArgs = new GuiStateEventArgs();
            gArgs.State = GuiState.FINISHED;
            gArgs.EventSubmitter = EventSubmitter.PROCESS;
            userActionOccured(this, gArgs);
        }

        private void refreshRow(object sender, EventArgs e)
        {
            if (RefreshRow != null)
            {
                RefreshRow(sender, e);
            }
        }
        //------------------- public methods ------------------
        public void checkChanges()
        {
            Error error;
            if ((error = _downloadManager.LibDownloader.getError()) != Error.NO_ERROR)
            {
                // EventSubmitter is left unset, so it defaults to PROCESS, the member with value
                // 0. The handler therefore marks the row ERROR and aborts the downloader before
                // the exception is thrown.
                GuiStateEventArgs gArgs = new GuiStateEventArgs();
                gArgs.State = GuiState.ERROR;
                userActionOccured(this, gArgs);
                throw new DownloadingException(error.ToString());
            }

            int progress = _downloadManager.LibDownloader.getProgress();
            // Clamps progress to 1..100, and -1 counts as complete. For example, 0 or -5 becomes
            // 1, -1 or 150 becomes 100, and 42 stays 42.
            if (progress == 0 || progress < -1)
                progress = 1;
            else if (progress > 100 || progress == -1)
                progress = 100;
            _row.Progress = progress;
        }
    }
}
