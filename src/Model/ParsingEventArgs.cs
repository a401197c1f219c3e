/*
 * Event arguments that carry a parsing request type and a message; both are set once in the
 * constructor and exposed through read-only properties.
 */
using System;

namespace gui.Model
{
    class ParsingEventArgs : EventArgs 
    {
        protected String _message;
        protected ParsingRequestType _rType;

        public ParsingRequestType ParsingType
        {
            get { return _rType; }
        }
        public String Message
        {
            get { return _message; }
        }

        public ParsingEventArgs(ParsingRequestType rType, String message)
        {
            _rType   = rType;
            _message = message;
        }
    }
}
