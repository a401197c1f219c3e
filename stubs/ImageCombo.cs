// Stand-in for the ImageCombo control, which no package registry serves: an owner-drawn combo box
// whose items show an image from its ImageList before their text.
using System.Drawing;
using System.Windows.Forms;

namespace ImageCombo
{
    public class ImageComboItem
    {
        private string _text;

        public int ImageIndex { get; private set; }

        public ImageComboItem(string text, int imageIndex, bool mark)
        {
            _text = text;
            ImageIndex = imageIndex;
        }

        public override string ToString()
        {
            return _text;
        }
    }

    public class ImageCombo : ComboBox
    {
        private Color _itemColor;
        private Color _highlightColor;

        public ImageList ImageList { get; set; }

        public ImageCombo(Color itemColor, Color highlightColor)
        {
            _itemColor = itemColor;
            _highlightColor = highlightColor;
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0)
                return;
            using (SolidBrush brush = new SolidBrush((e.State & DrawItemState.Selected) != 0 ? _highlightColor : _itemColor))
            {
                e.Graphics.FillRectangle(brush, e.Bounds);
            }
            int x = e.Bounds.X + 2;
            ImageComboItem item = Items[e.Index] as ImageComboItem;
            if (item != null && ImageList != null && item.ImageIndex >= 0 && item.ImageIndex < ImageList.Images.Count)
            {
                ImageList.Draw(e.Graphics, x, e.Bounds.Y + (e.Bounds.Height - ImageList.ImageSize.Height) / 2, item.ImageIndex);
                x += ImageList.ImageSize.Width + 4;
            }
            TextRenderer.DrawText(e.Graphics, Items[e.Index].ToString(), Font,
                new Rectangle(x, e.Bounds.Y, e.Bounds.Right - x, e.Bounds.Height), ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }
}
