/*
 * A GLSubItem whose constructor resets the cell to defaults: empty background, unchecked, no
 * forced text, black text, left-aligned image and image index -1.
 */
using GlacialComponents.Controls;
using System.Windows.Forms;

namespace gui.Model.Views.ListView
{
    public class SubItemBase : GLSubItem
    {
        public SubItemBase()
            :base()
        {
            BackColor = System.Drawing.Color.Empty;
            Checked = false;
            ForceText = false;
            ForeColor = System.Drawing.Color.Black;
            ImageAlignment = HorizontalAlignment.Left;
            ImageIndex = -1;
        }
    }
}
