// Stand-in for GlacialComponents' GlacialList control, which no package registry serves: rows of
// items in columns of set widths; each sub-item's Text is drawn in its cell over the row's
// BackColor, and each sub-item's Control is hosted in its cell as a child of the list.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace GlacialComponents.Controls
{
    public class GLSubItem
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public bool Checked { get; set; }
        public bool ForceText { get; set; }
        public HorizontalAlignment ImageAlignment { get; set; }
        public int ImageIndex { get; set; }
        public string Text { get; set; }
        public Control Control { get; set; }
    }

    public class GLItem
    {
        private List<GLSubItem> _subItems = new List<GLSubItem>();

        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Color RowBorderColor { get; set; }
        public int RowBorderSize { get; set; }
        public bool Selected { get; set; }
        public List<GLSubItem> SubItems { get { return _subItems; } }

        /// <summary>
        /// The list that holds the item, set when it is added.
        /// </summary>
        public GlacialList Parent { get; internal set; }
    }

    public class GLColumn
    {
        public int Width { get; set; }
    }

    public class GLItemCollection : Collection<GLItem>
    {
        private GlacialList _list;

        internal GLItemCollection(GlacialList list)
        {
            _list = list;
        }

        protected override void InsertItem(int index, GLItem item)
        {
            base.InsertItem(index, item);
            _list.itemsChanged();
        }

        protected override void SetItem(int index, GLItem item)
        {
            base.SetItem(index, item);
            _list.itemsChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            _list.itemsChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            _list.itemsChanged();
        }
    }

    public class GlacialList : Panel
    {
        private List<GLColumn> _columns = new List<GLColumn>();
        private GLItemCollection _items;

        public List<GLColumn> Columns { get { return _columns; } }
        public GLItemCollection Items { get { return _items; } }
        public int ItemHeight { get; set; }

        public GlacialList()
        {
            _items = new GLItemCollection(this);
            ItemHeight = 20;
            AutoScroll = true;
            DoubleBuffered = true;
        }

        /// <summary>
        /// Hosts the controls of the items held now, drops the others, and lays the rows out.
        /// </summary>
        internal void itemsChanged()
        {
            List<Control> hosted = new List<Control>();
            int width = 0;
            foreach (GLColumn column in _columns)
                width += column.Width;
            // Laid out in the scrolled position, as the list scrolls its children with it.
            for (int row = 0; row < _items.Count; row++)
            {
                _items[row].Parent = this;
                int x = AutoScrollPosition.X;
                int y = AutoScrollPosition.Y + row * ItemHeight;
                for (int column = 0; column < _items[row].SubItems.Count && column < _columns.Count; column++)
                {
                    Control control = _items[row].SubItems[column].Control;
                    if (control != null)
                    {
                        control.Location = new Point(x + (_columns[column].Width - control.Width) / 2, y + (ItemHeight - control.Height) / 2);
                        hosted.Add(control);
                        if (!Controls.Contains(control))
                            Controls.Add(control);
                    }
                    x += _columns[column].Width;
                }
            }
            for (int i = Controls.Count - 1; i >= 0; i--)
            {
                if (!hosted.Contains(Controls[i]))
                    Controls.RemoveAt(i);
            }
            AutoScrollMinSize = new Size(width, _items.Count * ItemHeight);
            Invalidate();
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int row = 0; row < _items.Count; row++)
            {
                int x = AutoScrollPosition.X;
                int y = AutoScrollPosition.Y + row * ItemHeight;
                using (SolidBrush brush = new SolidBrush(_items[row].BackColor))
                {
                    e.Graphics.FillRectangle(brush, 0, y, ClientSize.Width, ItemHeight);
                }
                for (int column = 0; column < _items[row].SubItems.Count && column < _columns.Count; column++)
                {
                    GLSubItem subItem = _items[row].SubItems[column];
                    if (subItem.Control == null && !string.IsNullOrEmpty(subItem.Text))
                    {
                        TextRenderer.DrawText(e.Graphics, subItem.Text, Font, new Rectangle(x, y, _columns[column].Width, ItemHeight),
                            subItem.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                    }
                    x += _columns[column].Width;
                }
            }
        }
    }
}
