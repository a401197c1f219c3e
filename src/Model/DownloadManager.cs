/*
 * Holds the state of one download: the parser that supplies MediaInfo, a downloader, the quality
 * the user chose and a numeric id. Both constructors create a fresh Parser, while the downloader
 * and the chosen quality stay null until assigned.
 */
namespace gui.Model
{
    using DownloaderLib;
    using ParserLib;
    using CommonLib;

    public sealed class DownloadManager
    {
        private Parser _libParser;
        private IDownloader _libDownloader;
        private QualityInfo _selectedInfo;
        private int _id;

        public Parser LibParser
        {
            get { return _libParser; }
            set { _libParser = value; }
        }

        public IDownloader LibDownloader
        {
            get { return _libDownloader; }
            set { _libDownloader = value; }
        }

        /// <summary>
        /// Set by DownloadForm's download click to the entry whose OutputPath it has just filled.
        /// </summary>
        public QualityInfo SelectedInfo
        {
            get { return _selectedInfo; }
            set { _selectedInfo = value; }
        }

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public DownloadManager()
        {
            _libParser = new Parser(); 
        }

        public DownloadManager(int id)
        {
            _id = id;
            _libParser = new Parser();
        }
    }
}
