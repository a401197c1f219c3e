/*
 * Event arguments holding a GuiState, an integer Id and an EventSubmitter, all settable.
 */
using System;

namespace gui.Model
{
	//Extended events
	internal class GuiStateEventArgs : EventArgs
	{
		#region Properties
		public GuiState State
		{
			get;
			set;
		}

		public int Id
		{
			get;
			set;
		}

		public EventSubmitter EventSubmitter
		{
			get;
			set;
		}
		#endregion
	}
}
