/*
 * A list-view sub-item whose control is a gradient panel drawn as a progress bar. The public
 * constructor builds the panel through initProgressBar, forwards the panel's mouse enter and leave
 * to this item's own events, and assigns the panel as Control. The protected constructor leaves
 * the panel unset, so a derived class can call initProgressBar itself. Progress is write-only and
 * is ignored while no panel exists, but the color setters require the panel to exist already.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GradientPanel;

namespace gui.Model.Views.ListView
{
    public class SubItemProgressBar : SubItemBase
    {
        //----------------------- members ---------------------------
        protected GradientPanel.GradientPanel _gPanel;
        //----------------------- events ---------------------------
        public EventHandler MouseEnter;
        public EventHandler MouseLeave;
        //--------------------- properties --------------------------
        public int Progress
        {
            set
            {
                // Lets Progress be set before a derived class has created the panel.
                if (_gPanel != null)
                {
                    _gPanel.SetProgress(value);
                }
            }
        }
        //------------------- constructor ---------------------------
        protected SubItemProgressBar()
        {
        }

        public SubItemProgressBar(int width, int height, Color backColor, Color topColor, Color bottomColor)
        {
            initProgressBar(width, height, backColor, topColor, bottomColor);

            _gPanel.MouseEnter += _gPanel_MouseEnter;
            _gPanel.MouseLeave += _gPanel_MouseLeave;

            this.Control = _gPanel;
        }
        //-------------------- public methods ----------------------
        public void setGradientColors(Color topColor, Color bottomColor)
        {
            _gPanel.SetGradientColors(topColor, bottomColor);
            // Refresh repaints at once so the new colors appear without waiting for another
            // invalidation.
            _gPanel.Refresh();
        }

        public void setBackColor(Color backColor)
        {
            _gPanel.BackColor = backColor;
            _gPanel.Refresh();
        }
        //-------------------- private methods ---------------------
        private void _gPanel_MouseEnter(object sender, EventArgs e)
        {
            if (MouseEnter != null)
            {
                // The sender passed on is the panel, not this sub-item.
                MouseEnter(sender, e);
            }
        }

        private void _gPanel_MouseLeave(object sender, EventArgs e)
        {
            if (MouseLeave != null)
            {
                MouseLeave(sender, e);
            }
        }
        //-------------------- protected methods -------------------
        protected void initProgressBar(int width, int height, Color backColor, Color topColor, Color bottomColor)
        {
            _gPanel = new GradientPanel.GradientPanel();
            _gPanel.SetBounds(0, 0, width, height);
            _gPanel.BorderStyle = BorderStyle.FixedSingle;
            _gPanel.BackColor = backColor;
            _gPanel.SetGradientColors(topColor, bottomColor);
            // Hides the panel's own progress text, so only the gradient bar is shown.
            _gPanel.ProgressLabelVisible = false;
            _gPanel.Visible = true;
        }
    }
}
