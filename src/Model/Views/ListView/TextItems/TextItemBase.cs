/*
 * Shared state for text cells (column width, font and text), plus a trim step that shortens text
 * that is too wide for the column.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace gui.Model.Views.ListView.TextItems
{
    abstract class TextItemBase
    {
        protected int _columnWidth;
        protected Font _font;
        protected String _text;

        protected void cutText()
        {
            var size = TextRenderer.MeasureText(_text, _font);
            if (size.Width >= _columnWidth)
            {
                while (TextRenderer.MeasureText(_text, _font).Width >= _columnWidth)
                {
                    _text = _text.Substring(0, _text.Length - 1);
                }
                // Drops three more characters to make room for the ellipsis; for example, text
                // already cut to "abcdef" becomes "abc...".
                _text = String.Format("{0}...", _text.Substring(0, Math.Max(0, _text.Length - 3)));
            }
            return;
        }
    }
}
