/*
 * Dialog that edits the SettingsContainerImpl passed to its constructor. The account and proxy
 * text boxes are pre-filled from the container's non-empty values. Save writes all five boxes back
 * into that same object, so the caller sees the changes after the dialog closes. Closing any other
 * way leaves the container untouched.
 */
using System;
using System.Windows.Forms;

namespace gui
{
    public partial class Settings : Form
    {
        private SettingsContainerImpl _container = null;
        public Settings(SettingsContainerImpl container) 
        {
            _container = container;
            // Must come before the fills below, because the text boxes are created inside
            // InitializeComponent.
            InitializeComponent();
            if (!string.IsNullOrEmpty(_container.Login))
                Login_Tb.Text = _container.Login;
            if (!string.IsNullOrEmpty(_container.Password))
                Pass_Tb.Text = _container.Password;
            if (!string.IsNullOrEmpty(_container.ProxyUrl))
                ProxyUrl_Tb.Text = _container.ProxyUrl;
            if (!string.IsNullOrEmpty(_container.ProxyLogin))
                ProxyLogin_Tb.Text = _container.ProxyLogin;
            if (!string.IsNullOrEmpty(_container.ProxyPassword))
                ProxyPass_Tb.Text = _container.ProxyPassword;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (_container != null)
            {
                // Every box is written back, including empty ones, so clearing a field stores an
                // empty string rather than keeping the old value.
                _container.Login = Login_Tb.Text;
                _container.Password = Pass_Tb.Text;
                _container.ProxyUrl = ProxyUrl_Tb.Text;
                _container.ProxyLogin = ProxyLogin_Tb.Text;
                _container.ProxyPassword = ProxyPass_Tb.Text;
            }
            Close();
        }
    }
}
