/*
 * Contract for list items whose text can be read and replaced.
 */
namespace gui.Model.Views.ListView.TextItems
{
    public interface ITextItem
    {
        string Text { get; set; }
    }
}
