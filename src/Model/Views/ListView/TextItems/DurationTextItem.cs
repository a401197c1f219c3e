/*
 * A list cell whose Text setter passes the value through Converter.convertDuration and then trims
 * it with cutText to fit the column width and font given to the constructor. The getter returns
 * the converted, trimmed text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using gui.Util;

namespace gui.Model.Views.ListView.TextItems
{
    /// <summary>
    /// Ячейка хранит продолжительность видео в формате 1237 ms (миллисекунды)
    /// Переводит в формат 44:33 (минуты:секунды)
    /// </summary>
    class DurationTextItem : TextItemBase, ITextItem
    {
        protected DurationTextItem()
        {
            
        }

        public DurationTextItem(int columnWidth, Font font)
        {
            _columnWidth = columnWidth;
            _font = font;
        }

        public String Text
        {
            get 
            {
                return _text;
            }
            set 
            {
                _text = value;
                _text = Converter.convertDuration(_text);
                cutText();
            }
        }
    }
}
