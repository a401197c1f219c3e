/*
 * Exception whose message DownloadCommand forwards to ParsingFinished subscribers.
 */
using System;

namespace gui.Exceptions
{
    class ParsingException : Exception
    {
        public ParsingException() : base() { }

        public ParsingException(string message) : base(message) { }
    }
}
