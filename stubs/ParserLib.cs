// Stand-in for the maker's ParserLib library, which no package registry serves. The real parser
// reads a video site; this one reads a page in a plain format of its own (see README): UTF-8 text,
// one key=value a line, "title=", "duration=" (seconds), "thumb=" (picture URL) and one
// "stream=<quality type>|<container>|<media URL>" line per quality. URLs may be relative to the page.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using CommonLib;

namespace ParserLib
{
    public enum ParserState
    {
        IDLE,
        PARSING
    }

    public enum Error
    {
        ERR_NO_ERROR,
        ERR_LINK,
        ERR_PAGE
    }

    public class Parser
    {
        private string _login;
        private string _password;
        private string _proxyAddress;
        private string _proxyLogin;
        private string _proxyPassword;

        private volatile ParserState _state = ParserState.IDLE;
        private volatile Error _error = Error.ERR_NO_ERROR;
        private volatile MediaInfo _mediaInfo;

        public void setLoign(string login) { _login = login; }
        public void setPassword(string password) { _password = password; }
        public void setProxyAddress(string address) { _proxyAddress = address; }
        public void setProxyLogin(string login) { _proxyLogin = login; }
        public void setProxyPassword(string password) { _proxyPassword = password; }

        public ParserState getParserState() { return _state; }
        public Error getError() { return _error; }
        public MediaInfo getMediaInfo() { return _mediaInfo; }

        /// <summary>
        /// Returns at once in the PARSING state; the page is read on a background thread, which
        /// sets IDLE when it is done.
        /// </summary>
        public void parse(string url)
        {
            _mediaInfo = null;
            _error = Error.ERR_NO_ERROR;
            _state = ParserState.PARSING;
            Thread thread = new Thread(delegate()
            {
                parseInThread(url);
                _state = ParserState.IDLE;
            });
            thread.IsBackground = true;
            thread.Start();
        }

        private void parseInThread(string url)
        {
            string page;
            try
            {
                using (WebResponse response = createRequest(url).GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    page = reader.ReadToEnd();
                }
            }
            catch (Exception)
            {
                _error = Error.ERR_LINK;
                return;
            }

            try
            {
                MediaInfo info = new MediaInfo();
                info.QualityInfos = new List<QualityInfo>();
                foreach (string line in page.Split('\n'))
                {
                    int separator = line.IndexOf('=');
                    if (separator < 0)
                        continue;
                    string value = line.Substring(separator + 1).Trim();
                    switch (line.Substring(0, separator).Trim())
                    {
                        case "title":
                            info.Title = value;
                            break;
                        case "duration":
                            info.Duration = int.Parse(value);
                            break;
                        case "thumb":
                            info.ThumbUrl = new Uri(new Uri(url), value).AbsoluteUri;
                            break;
                        case "stream":
                            string[] parts = value.Split('|');
                            QualityInfo quality = new QualityInfo();
                            quality.QualityType = parts[0];
                            quality.ContainetType = (ContainerType)Enum.Parse(typeof(ContainerType), parts[1], true);
                            quality.Url = new Uri(new Uri(url), parts[2]).AbsoluteUri;
                            using (WebResponse response = createRequest(quality.Url).GetResponse())
                            {
                                quality.FileSize = (int)response.ContentLength;
                            }
                            info.QualityInfos.Add(quality);
                            break;
                    }
                }
                // A page without a title is not a video page; one without streams is, with no
                // video to offer.
                if (string.IsNullOrEmpty(info.Title))
                    _error = Error.ERR_PAGE;
                else
                    _mediaInfo = info;
            }
            catch (Exception)
            {
                _error = Error.ERR_PAGE;
            }
        }

        private WebRequest createRequest(string url)
        {
            WebRequest request = WebRequest.Create(url);
            if (!string.IsNullOrEmpty(_proxyAddress))
            {
                WebProxy proxy = new WebProxy(_proxyAddress);
                if (!string.IsNullOrEmpty(_proxyLogin))
                    proxy.Credentials = new NetworkCredential(_proxyLogin, _proxyPassword);
                request.Proxy = proxy;
            }
            if (!string.IsNullOrEmpty(_login))
                request.Credentials = new NetworkCredential(_login, _password);
            return request;
        }
    }
}
