/*
 * Sub-item whose text is copied once from an ITextItem when the sub-item is constructed.
 */
namespace gui.Model.Views.ListView
{
    public class SubItemText : SubItemBase
    {
        protected SubItemText()
            : base()
        { }

        public SubItemText(gui.Model.Views.ListView.TextItems.ITextItem itemText)
        {
            this.Text = itemText.Text;
        }
    }
}
