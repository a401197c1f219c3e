/*
 * A list-view row that shows six sub-items in this order: flag picture, title, duration, size,
 * progress bar and action picture box. The constructor builds them through initItems and adds them
 * only if every one was created. Setting State updates the action box, flag picture, action
 * picture and progress colours, then raises RefreshRow so the list can redraw. Mouse enter and
 * leave on the flag, progress bar and action box switch hot-tracking colours across the row. The
 * action box's UserActionOccured is re-raised with the row as sender.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace gui.Model.Views.ListView
{
	/// <summary>
	/// Init row for listview
	/// Define events:
	///		RefreshRow - for refresh representation. Sync UI
	///		UserActionOccured - for user actions (e.g. start/pause and so on)
	/// </summary>
	public class Row : ItemBase
	{
		#region Events
		/// <summary>
		/// These are plain delegate fields rather than event declarations. The row invokes them
		/// itself, checking each for null first.
		/// </summary>
		public System.EventHandler UserActionOccured;
		public System.EventHandler RefreshRow;
		#endregion

		#region Fields
		protected GuiState _currentState;
		protected SubItemPictureBox _flagPictureBoxItem;
		protected SubItemText _titleTextItem;
		protected SubItemText _durationTextItem;
		protected SubItemText _sizeTextItem;
		protected SubItemProgressBar _progressBarItem;
		protected SubItemPictureBox _actionPictureBoxItem;
		#endregion

		#region Properties
		public int Progress
		{
			set { _progressBarItem.Progress = value; }
		}

		public GuiState State
		{
			get 
			{
				return _currentState;
			}
			set 
			{
				setState(value);
			}
		}
		#endregion

		#region Constructors
		/// <summary>
		/// This constructor leaves every sub-item field unset, so a derived class must build its
		/// own.
		/// </summary>
		protected Row() : base()
		{
		}

		public Row(string title, string duration, string size) : base()
		{
			// If initItems returns false, the row gets no sub-items at all, even when some fields
			// were already assigned.
			if( initItems(title, duration, size) ) 
			{
				base.SubItems.AddRange(
					new GlacialComponents.Controls.GLSubItem[]{ 
						_flagPictureBoxItem,
						_titleTextItem,
						_durationTextItem,
						_sizeTextItem,
						_progressBarItem,
						_actionPictureBoxItem
					});
			}
		}
		#endregion

		#region Methods
		//Init items	
		protected bool initItems(string title, string duration, string size)
		{
			try
			{
				_flagPictureBoxItem = new SubItemPictureBox(Common.FLAG_GREEN);
				_flagPictureBoxItem.MouseEnter += new EventHandler(MouseEnterToControl);
				_flagPictureBoxItem.MouseLeave += new EventHandler(MouseLeaveTheControl);
					
				//Don't use constructor, because we must set Text property, and if we are calling constructors with text attributes 
				//Text won't measured before width assignment (and therefor won't be cutted in appropriate place)
				Model.Views.ListView.TextItems.TitleITextItem iTextTitleItem = new gui.Model.Views.ListView.TextItems.TitleITextItem(Common.TITLE_COLUMN_WIDTH, Common.ROW_FONT);
				iTextTitleItem.Text = title;
				_titleTextItem = new SubItemText(iTextTitleItem);

				Model.Views.ListView.TextItems.DurationTextItem iTextDurationItem = new gui.Model.Views.ListView.TextItems.DurationTextItem(Common.DURATION_COLUMN_WIDTH, Common.ROW_FONT);
				iTextDurationItem.Text = duration;
				_durationTextItem = new SubItemText(iTextDurationItem);

				Model.Views.ListView.TextItems.SizeTextItem iTextSizeItem = new gui.Model.Views.ListView.TextItems.SizeTextItem(Common.SIZE_COLUMN_WIDTH, Common.ROW_FONT);
				iTextSizeItem.Text = size;
				_sizeTextItem = new SubItemText(iTextSizeItem);

				_progressBarItem = new SubItemProgressBar(Common.PROGRESS_BAR_WIDTH, Common.PROGRESS_BAR_HEIGHT, 
					Color.White, Common.DOWNLOADING_TOP_COLOR, Common.DOWNLOADING_BOTTOM_COLOR);
				_progressBarItem.MouseEnter += new EventHandler(MouseEnterToControl);
				_progressBarItem.MouseLeave += new EventHandler(MouseLeaveTheControl);

				// The field is typed SubItemPictureBox, but the casts below and in setState rely
				// on it actually holding an ActionPictureBox. With any other type, the "as" cast
				// would give null and the member access would throw.
				_actionPictureBoxItem = new ActionPictureBox(Common.SUSPEND_LEAVE);
				(_actionPictureBoxItem as ActionPictureBox).UserActionOccured += new EventHandler(userActionOccured);
				(_actionPictureBoxItem as ActionPictureBox).MouseEnter += new EventHandler(MouseEnterToControl);
				(_actionPictureBoxItem as ActionPictureBox).MouseLeave += new EventHandler(MouseLeaveTheControl);

				return true;
			}
			catch
			{
				// Any exception while building the sub-items ends up here and turns into a false
				// result, with nothing logged.
				return false;
			}
		}

		/// <summary>
		/// Occurs when user action occured
		/// </summary>
		private void userActionOccured(object sender, EventArgs evt)
		{
			if(UserActionOccured != null)
			{
				// The row is passed as sender instead of the picture box, so handlers can tell
				// which row the action came from.
				UserActionOccured.Invoke(this, evt);
			}
		}
		
		/// <summary>
		/// Set controls state
		/// </summary>
		protected void setState(GuiState guiState)
		{
			// The state is stored and passed to the action box before the switch. A GuiState value
			// not listed here leaves the pictures unchanged but still raises RefreshRow. FINISHED
			// leaves the progress colours as they were.
			_currentState = guiState;
			(_actionPictureBoxItem as ActionPictureBox).State = _currentState;
			switch(_currentState)
			{
				case GuiState.DOWNLOADING:
				{
					_flagPictureBoxItem.Picture = Common.FLAG_GREEN;
					_actionPictureBoxItem.Picture = Common.SUSPEND_LEAVE;
					_progressBarItem.setGradientColors(Common.DOWNLOADING_TOP_COLOR, Common.DOWNLOADING_BOTTOM_COLOR);
					break;
				}

				case GuiState.PAUSED:
				{
					_flagPictureBoxItem.Picture = Common.FLAG_ORANGE;
					_actionPictureBoxItem.Picture = Common.RESUME_LEAVE;
					_progressBarItem.setGradientColors(Common.PAUSE_TOP_COLOR, Common.PAUSE_BOTTOM_COLOR);
					break;
				}

				case GuiState.FINISHED:
				{
					_flagPictureBoxItem.Picture = Common.FLAG_FINISHED;
					_actionPictureBoxItem.Picture = Common.SHOW_LEAVE;
					break;
				}

				case GuiState.ERROR:
				{
					_flagPictureBoxItem.Picture = Common.FLAG_RED;
					_actionPictureBoxItem.Picture = Common.RESTART_LEAVE;
					_progressBarItem.setGradientColors(Common.ERROR_TOP_COLOR, Common.ERROR_BOTTOM_COLOR);
					break;
				}
			}

			//Refresh row
			if(RefreshRow != null)
				RefreshRow.Invoke(this, new EventArgs());
		}
		#endregion

		#region Handlers
		/// <summary>
		/// Hot tracking
		/// </summary>
		private void MouseEnterToControl(object sender, EventArgs e)
		{
			// A selected row already showing the selection colour keeps it. A selected row with
			// any other colour still gets the hot-tracking colour.
			if(Selected)
			{
				//Semaphore for "Shoot copnsequence"
				if (this.BackColor.Equals(Common.SELECTED_ITEM_COLOR))
				{
					return;
				}
			}
			setColor(Common.HOT_TRACKING_COLOR);

			//Refresh row
			if(RefreshRow != null) 
				RefreshRow.Invoke(sender, e);
		}

		private void MouseLeaveTheControl(object sender, EventArgs e)
		{
			// Selected rows keep their colour on leave. Other rows go back to the parent's
			// background, which requires Parent to be a Control.
			if(Selected)
				return;
			setColor(((Control)Parent).BackColor);

			//Refresh row
			if(RefreshRow != null) 
				RefreshRow.Invoke(sender, e);
		}
		#endregion

		#region Helpers
		private void setColor(Color color)
		{
			this.BackColor = color;
			// The row colour is set on the row and on each sub-item's hosted control. Sub-items
			// with no control only show the row's BackColor.
			foreach(GlacialComponents.Controls.GLSubItem subItem in SubItems)
			{
				if (subItem.Control != null)
					subItem.Control.BackColor = color;
			}
		}		
		#endregion
	}
}
