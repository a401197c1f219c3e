// Stand-in for the maker's CommonLib library, which no package registry serves: the description of
// a video that ParserLib fills and the download window and DownloaderLib read.
using System.Collections.Generic;

namespace CommonLib
{
    public enum ContainerType
    {
        FLV,
        MP4,
        _3GP
    }

    public class QualityInfo
    {
        public string QualityType { get; set; }

        public ContainerType ContainetType { get; set; }

        public int FileSize { get; set; }

        public string OutputPath { get; set; }

        /// <summary>
        /// The media URL that the downloader fetches for this quality.
        /// </summary>
        public string Url { get; set; }
    }

    public class MediaInfo
    {
        public string Title { get; set; }

        /// <summary>
        /// In seconds.
        /// </summary>
        public int Duration { get; set; }

        public string ThumbUrl { get; set; }

        public List<QualityInfo> QualityInfos { get; set; }
    }
}
