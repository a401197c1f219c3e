/*
 * A list-view cell that hosts a PictureBox sized to the given image and sets that box as the
 * cell's Control. The box's mouse enter and leave events are forwarded to the public MouseEnter
 * and MouseLeave delegates, and the setters update the box's image or background.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace gui.Model.Views.ListView
{
    public class SubItemPictureBox : SubItemBase
    {
        protected PictureBox _pBox;

        public Image Picture { set { if (_pBox != null) _pBox.Image = value; } }
        public Color PictureBoxBackground { set { if (_pBox != null) { _pBox.BackColor = value; _pBox.Refresh(); } } }
        public EventHandler MouseEnter;
        public EventHandler MouseLeave;

        /// <summary>
        /// Leaves _pBox null, so the Picture and PictureBoxBackground setters are ignored.
        /// </summary>
        protected SubItemPictureBox()
        { }

        public SubItemPictureBox(Image picture)
        {
            _pBox = new PictureBox();
            _pBox.Size = new Size(picture.Width, picture.Height);
            _pBox.Image = picture;
            _pBox.MouseEnter += _pBox_MouseEnter;
            _pBox.MouseLeave += _pBox_MouseLeave;
            Control = _pBox;
        }

        private void _pBox_MouseEnter(object sender, EventArgs e)
        {
            // An event is forwarded only when a handler is attached, and its sender is the
            // PictureBox rather than this cell.
            if (MouseEnter != null)
            {
                MouseEnter(sender, e);
            }
        }

        private void _pBox_MouseLeave(object sender, EventArgs e)
        {
            if (MouseLeave != null)
            {
                MouseLeave(sender, e);
            }
        }

        public void refresh()
        {
            _pBox.Refresh();
        }
    }
}
