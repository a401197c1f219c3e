/*
 * A picture-box cell that acts as a state-dependent action button. Mouse enter, leave and down
 * swap in the enter, leave or click image that Common holds for the current GuiState and repaint
 * at once. Mouse up falls back to the enter image. A click raises UserActionOccured with the
 * current state tagged as a user action. The box never changes its own state; whoever handles the
 * event must assign State, and the image only reflects the new state on the next mouse event.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace gui.Model.Views.ListView
{
    class ActionPictureBox : SubItemPictureBox
    {
        public EventHandler UserActionOccured;

        protected GuiState _currentState;

        /// <summary>
        /// Wires no mouse handlers and sets no state, so a box built this way shows no hover or
        /// click images and raises no event.
        /// </summary>
        protected ActionPictureBox()
            : base()
        { }

        public GuiState State
        {
            get { return _currentState; }
            // Only stores the value; the displayed image stays as it is until the next mouse event
            // picks the matching one.
            set { _currentState = value; }
        }

        public ActionPictureBox(Image picture)
            : base(picture)
        {
            // Starting in DOWNLOADING means the first hover shows the suspend images.
            _currentState = GuiState.DOWNLOADING;
            _pBox.MouseEnter += this._pBox_MouseEnter;
            _pBox.MouseLeave += this._pBox_MouseLeave;
            _pBox.MouseDown += this._pBox_MouseDown;
            _pBox.MouseUp += this._pBox_MouseUp;
            _pBox.MouseClick += this._pBox_MouseClick;
        }

        private void _pBox_MouseEnter(object sender, EventArgs e)
        {
            switch (_currentState)
            {
                case GuiState.DOWNLOADING:
                    _pBox.Image = Common.SUSPEND_ENTER;
                    break;
                case GuiState.PAUSED:
                    _pBox.Image = Common.RESUME_ENTER;
                    break;
                case GuiState.FINISHED:
                    _pBox.Image = Common.SHOW_ENTER;
                    break;
                case GuiState.ERROR:
                    _pBox.Image = Common.RESTART_ENTER;
                    break;
            }
            // A state outside the four cases leaves the image unchanged; Refresh repaints it
            // immediately rather than waiting for the next paint.
            _pBox.Refresh();
        }

        private void _pBox_MouseLeave(object sender, EventArgs e)
        {
            switch (_currentState)
            {
                case GuiState.DOWNLOADING:
                    _pBox.Image = Common.SUSPEND_LEAVE;
                    break;
                case GuiState.PAUSED:
                    _pBox.Image = Common.RESUME_LEAVE;
                    break;
                case GuiState.FINISHED:
                    _pBox.Image = Common.SHOW_LEAVE;
                    break;
                case GuiState.ERROR:
                    _pBox.Image = Common.RESTART_LEAVE;
                    break;
            }
            _pBox.Refresh();
        }

        private void _pBox_MouseDown(object sender, EventArgs e)
        {
            switch (_currentState)
            {
                case GuiState.DOWNLOADING:
                    _pBox.Image = Common.SUSPEND_CLICK;
                    break;
                case GuiState.PAUSED:
                    _pBox.Image = Common.RESUME_CLICK;
                    break;
                case GuiState.FINISHED:
                    _pBox.Image = Common.SHOW_CLICK;
                    break;
                case GuiState.ERROR:
                    _pBox.Image = Common.RESTART_CLICK;
                    break;
            }
            _pBox.Refresh();

        }

        private void _pBox_MouseUp(object sender, EventArgs e)
        {
            // After a press the pointer is still over the box, so the enter image for the current
            // state is restored.
            _pBox_MouseEnter(sender, e);
        }

        private void _pBox_MouseClick(object sender, EventArgs e)
        {
            // Reports the state at the moment of the click, which the handler can use to choose
            // the action.
            if (UserActionOccured != null)
            {
                GuiStateEventArgs args = new GuiStateEventArgs();
                args.State = _currentState;
                args.EventSubmitter = EventSubmitter.USER_ACTION;
                UserActionOccured(this, args);
            }
        }
    }
}
