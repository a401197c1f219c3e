// Stand-in for the maker's DownloaderLib library, which no package registry serves: downloads one
// media URL (http:// or file://) into a file on a background thread.
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace DownloaderLib
{
    public enum Error
    {
        NO_ERROR,
        ERR_DOWNLOAD
    }

    public interface IDownloader
    {
        void suspend();
        void resume();
        void abort();
        Error getError();
        int getProgress();
    }

    public class HTTPDownloader : IDownloader
    {
        private const int CHUNK_SIZE = 64 * 1024;

        /// <summary>
        /// Raised once, when the whole file is written, on the synchronization context of the
        /// thread that created the downloader where it has one.
        /// </summary>
        public EventHandler DownloadFinishedEventHandler;

        private string _url;
        private string _path;
        private SynchronizationContext _context;
        private ManualResetEvent _running = new ManualResetEvent(true);
        private volatile bool _aborted;
        private volatile Error _error = Error.NO_ERROR;
        private volatile int _progress;

        public HTTPDownloader(string url, string path)
        {
            _url = url;
            _path = path;
            _context = SynchronizationContext.Current;
        }

        public void start()
        {
            Thread thread = new Thread(download);
            thread.IsBackground = true;
            thread.Start();
        }

        public void suspend() { _running.Reset(); }
        public void resume() { _running.Set(); }

        public void abort()
        {
            _aborted = true;
            _running.Set();
        }

        public Error getError() { return _error; }
        public int getProgress() { return _progress; }

        private void download()
        {
            try
            {
                using (WebResponse response = WebRequest.Create(_url).GetResponse())
                using (Stream input = response.GetResponseStream())
                using (FileStream output = new FileStream(_path, FileMode.Create, FileAccess.Write))
                {
                    long total = response.ContentLength;
                    long written = 0;
                    byte[] buffer = new byte[CHUNK_SIZE];
                    int read;
                    // Waits here while suspended, before each chunk.
                    while (_running.WaitOne() && !_aborted && (read = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        output.Write(buffer, 0, read);
                        written += read;
                        _progress = total > 0 ? (int)(written * 100 / total) : 0;
                    }
                    // Read also gives 0 when the server closes the connection early.
                    if (!_aborted && total > 0 && written < total)
                        throw new IOException("The connection closed before the whole file came.");
                }
            }
            catch (Exception)
            {
                _error = Error.ERR_DOWNLOAD;
                return;
            }
            if (_aborted)
                return;
            _progress = 100;
            if (_context != null)
                _context.Post(delegate { raiseFinished(); }, null);
            else
                raiseFinished();
        }

        private void raiseFinished()
        {
            if (DownloadFinishedEventHandler != null)
                DownloadFinishedEventHandler(this, EventArgs.Empty);
        }
    }
}
