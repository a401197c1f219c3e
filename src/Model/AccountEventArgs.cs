/*
 * Event data holding a login and password pair. Both are set once in the constructor and exposed
 * read-only, though subclasses can still change the protected fields.
 */
using System;

namespace gui.Model
{
    class AccountEventArgs : EventArgs
    {
        protected string _login;
        protected string _password;

        public AccountEventArgs(string login, string password)
        {
            _login = login;
            _password = password;
        }

        public string Login
        {
            get { return _login; }
        }

        public string Password
        {
            get { return _password; }
        }
    }
}
