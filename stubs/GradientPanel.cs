// Stand-in for the GradientPanel control, which no package registry serves: a panel that fills
// the given percent of its width with a top-to-bottom gradient over its BackColor.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GradientPanel
{
    public class GradientPanel : Panel
    {
        private int _progress;
        private Color _topColor;
        private Color _bottomColor;

        public bool ProgressLabelVisible { get; set; }

        public void SetProgress(int progress)
        {
            _progress = progress;
            Invalidate();
        }

        public void SetGradientColors(Color topColor, Color bottomColor)
        {
            _topColor = topColor;
            _bottomColor = bottomColor;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle filled = new Rectangle(0, 0, ClientSize.Width * _progress / 100, ClientSize.Height);
            if (filled.Width > 0 && filled.Height > 0)
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(filled, _topColor, _bottomColor, LinearGradientMode.Vertical))
                {
                    e.Graphics.FillRectangle(brush, filled);
                }
            }
            if (ProgressLabelVisible)
                TextRenderer.DrawText(e.Graphics, _progress + "%", Font, ClientRectangle, ForeColor);
        }
    }
}
