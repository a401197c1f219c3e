/*
 * A list cell whose Text setter runs the value through Converter.convertToMBytes and then trims it
 * with cutText to fit the column width and font given to the constructor. The getter returns that
 * result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using gui.Util;

namespace gui.Model.Views.ListView.TextItems
{
    /// <summary>
    /// Ячейка хранит размер типа 1323 MB
    /// Возвращает размер в строковом типе "1323"
    /// </summary>
    class SizeTextItem : TextItemBase, ITextItem
    {
        protected SizeTextItem()
        {

        }

        public SizeTextItem(int columnWidth, Font font)
        {
            _columnWidth = columnWidth;
            _font = font;
        }

        public String Text
        {
            get { return _text; }
            set 
            {
                _text = value;
                _text = Converter.convertToMBytes(_text);
                cutText();
            }
        }
    }
}
