/*
 * Resolves a URL into media information on a thread-pool thread and reports the outcome through
 * ParsingFinished. execute only queues the work. Each attempt builds a new DownloadManager and
 * Parser, passes in the credentials and proxy settings, starts parse and polls until the parser is
 * idle. Up to Common.TRY_PARSE attempts are made. Success passes the last manager and the stored
 * ParsingType to the handler, while failure passes null and a GENERAL request type with the error
 * message.
 */
using System;
using System.Threading;
using CommonLib;
using gui.Exceptions;
using ParserLib;

namespace gui.Model.MainForm
{
    class DownloadCommand : ICommand
    {
        private string _url;
        private string _proxy;
        private string _proxyLogin;
        private string _proxyPassword;
        private string _login;
        private string _password;

        /// <summary>
        /// Replaced on every attempt, so after the loop it, and the manager handed to subscribers,
        /// always comes from the last attempt made.
        /// </summary>
        private DownloadManager _manager;

        private ParsingRequestType _rType;
        
        /// <summary>
        /// Invoked on the pool thread, not the UI thread, so handlers that touch controls must
        /// marshal back to the UI thread themselves.
        /// </summary>
        public EventHandler ParsingFinished;

        public DownloadCommand(string url, string proxy, string proxyLogin, string proxyPassword, string login, string password)
        {
            _url = url;
            _proxy = proxy;
            _proxyLogin = proxyLogin;
            _proxyPassword = proxyPassword;
            _login = login;
            _password = password;
        }

        public string Url { set { _url = value; } }
        public string Proxy { set { _proxy = value; } }
        public string ProxyLogin { set { _proxyLogin = value; } }
        public string ProxyPassword { set { _proxyPassword = value; } }
        public string Login { set { _login = value; } }
        public string Password { set { _password = value; } }
        public ParsingRequestType ParsingType { get { return _rType; } set { _rType = value; } }

        #region ICommand Members

        /// <summary>
        /// Returns at once with a placeholder object; the real result arrives only through
        /// ParsingFinished.
        /// </summary>
        public object execute()
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback(executeInThread));
            return new object();
        }

        private void executeInThread(object state)
        {
            try
            {
                // Stops early only on a clean parse with at least one quality. Example: attempt 1
                // errors, attempt 2 yields two qualities, so the loop breaks and attempt 2's
                // manager is reported. If every attempt parses cleanly but finds no qualities, the
                // code below reports "Video not found".
                for (int i = 0; i < Common.TRY_PARSE; i++)
                {
                    if (tryParse())
                        if (_manager.LibParser.getMediaInfo() != null)
                            if (_manager.LibParser.getMediaInfo().QualityInfos != null)
                                if (_manager.LibParser.getMediaInfo().QualityInfos.Count > 0)
                                    break;
                }
                // Checks only the last attempt's error, so earlier failures are ignored once a
                // later attempt succeeds.
                if (_manager.LibParser.getError() != Error.ERR_NO_ERROR)
                    throw new ParsingException("Inserted link error");
                MediaInfo info = _manager.LibParser.getMediaInfo();
                if (info != null && info.QualityInfos != null && info.QualityInfos.Count > 0)
                {
                    if (ParsingFinished != null)
                        ParsingFinished(_manager, new ParsingEventArgs(_rType, string.Empty));
                }
                else
                    throw new ParsingException("Video not found");
            } catch (ParsingException ex) {  
                // Failures always report GENERAL and discard the ParsingType that was set.
                if (ParsingFinished != null)
                    ParsingFinished(null, new ParsingEventArgs(ParsingRequestType.GENERAL, ex.Message));
            }
        }

        private bool tryParse()
        {
            try
            {
                _manager = new DownloadManager();
                _manager.LibParser = new Parser();
                _manager.LibParser.setLoign(_login);
                _manager.LibParser.setPassword(_password);
                _manager.LibParser.setProxyAddress(_proxy);
                _manager.LibParser.setProxyLogin(_proxyLogin);
                _manager.LibParser.setProxyPassword(_proxyPassword);
                _manager.LibParser.parse(_url);
                // Busy-waits in 100 ms steps with no time limit until the parser reports IDLE.
                while (_manager.LibParser.getParserState() != ParserState.IDLE)
                    System.Threading.Thread.Sleep(100);
                if (_manager.LibParser.getError() != Error.ERR_NO_ERROR)
                    return false; 
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion
    }
}
