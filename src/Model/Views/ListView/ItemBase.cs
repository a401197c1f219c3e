namespace gui.Model.Views.ListView
{	
	/// <summary>
	/// Base item for downloads list (GLItem has many null properties, such as Font, BackColor, ForeColor, so we need to init them)
	/// </summary>
	public class ItemBase : GlacialComponents.Controls.GLItem
	{
		public ItemBase()
		{
			// Gives every row non-null colors; a border size of zero draws no row border.
			base.BackColor = System.Drawing.Color.White;
			base.ForeColor = System.Drawing.Color.Black;
			base.RowBorderColor = System.Drawing.Color.Black;
			base.RowBorderSize = 0;
		}
	}
}
