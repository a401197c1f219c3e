/*
 * Title text item that keeps a column width and font and runs the base class's cutText on every
 * new text value.
 */
using System.Drawing;
using System.Windows.Forms;

namespace gui.Model.Views.ListView.TextItems
{
    class TitleITextItem : TextItemBase, TextItems.ITextItem
    {
        #region ITextItem Members

        public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                _text = value;
                // The getter returns _text as it stands after cutText, which may differ from the
                // value that was assigned.
                cutText();
            }
        }

        #endregion

        protected TitleITextItem()
            : base()
        { }

        public TitleITextItem(int columnWidth, Font font)
        {
            _columnWidth = columnWidth;
            _font = font;
        }
    }
}
