/*
 * A user control that draws a top picture over an optional bottom picture, with a text label to
 * the right, all centred vertically. The constructor stores the images, text and height, then
 * calls InitializeComponent to create the child controls, then calls init to size and place them.
 * This order matters because initControl measures the text with _label.Font. With a bottom image,
 * the control takes that image's width, and the top picture and label are centred on the bottom
 * picture box. Without one, the width comes from the top image and the text, and everything is
 * centred on _labelHeight.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace gui.Controls
{
	public class MultiPictureLabel : UserControl
	{
		#region Constants
		protected const int DEFAULT_GAP = 5;
		#endregion

		#region Fields
		protected Bitmap _bottomImage = null;
		protected Bitmap _topImage = null;
		protected string _text = null;
		protected int _labelHeight = 0;

		protected bool _bottomUsed = false;
		#endregion

		#region Interface
		public Bitmap BottomImage
		{
			set
			{
				// A non-null image reruns the whole layout, including the control size. A null one
				// only clears the bottom picture and recentres the top picture and label on
				// _labelHeight, so the control keeps its previous size.
				if(value != null)
				{
					_bottomUsed = true;
					_bottomImage = value;
					initControl();
					initBottomPictureBox();
					initTopPictureBox();
					initLabel();
				}
				else 
				{
					_bottomUsed = false;
					_bottomPictureBox.Image = null;
					initTopPictureBox();
					initLabel();
				}
			}
		}
		
		public Bitmap TopImage
		{
			set
			{
				// A null value is ignored. Only the top picture box is refreshed here.
				if(value != null)
				{
					_topImage = value;
					initTopPictureBox();
				}
			}
		}
		
		public string LabelText
		{
			set
			{
				// Null or empty text is ignored. The label is re-placed, but the control size is
				// not recomputed.
				if (!String.IsNullOrEmpty(value))
				{
					_text = value;
					initLabel();
				}
			}
		}
		#endregion

		#region Constructors
		public MultiPictureLabel(int labelHeight, Bitmap bottomImage, Bitmap topImage, string text)
		{
			_bottomImage = bottomImage;
			_topImage = topImage;
			_text = text;
			_labelHeight = labelHeight;

			if (_bottomImage == null)
				_bottomUsed = false;
			else
				_bottomUsed = true;

			InitializeComponent();
			init();
		}
		#endregion

		#region Implementations
		protected void init()
		{
			initControl();
			
			if(_bottomUsed)
				initBottomPictureBox();
			
			initTopPictureBox();
			initLabel();
		}

		/// <summary>
		/// Calculate size of control
		/// </summary>
		protected void initControl()
		{
			// Without a bottom image, _topImage must be non-null. For example, a top image 16 px
			// wide and text measuring 80 px give a width of 16 + 80 + 25 = 121.
			if(_bottomUsed)
				this.Size = new Size(_bottomImage.Width, _labelHeight);
			else 
				this.Size = new Size(_topImage.Width + TextRenderer.MeasureText(_text, _label.Font).Width + 25, _labelHeight);
		}
		#endregion

		#region Helpers
		/*
		 * Init ui parts
		 */
		protected void initBottomPictureBox()
		{
			_bottomPictureBox.Size = new Size(_bottomImage.Width, _bottomImage.Height);
			_bottomPictureBox.Image = _bottomImage;
			// Centred within _labelHeight. A height of 40 and an image 30 px high give y = 5; an
			// image taller than the height gives a negative y.
			_bottomPictureBox.Location = new Point(0, ((_labelHeight-_bottomImage.Height)/2));
		}

		protected void initTopPictureBox()
		{
			_topPictureBox.Size = new Size(_topImage.Width, _topImage.Height);
			_topPictureBox.Image = _topImage;

			// The left margin is DEFAULT_GAP. When a bottom image is used, the vertical centre is
			// taken from the bottom picture box height, not _labelHeight.
			if (_bottomUsed)
				_topPictureBox.Location = new Point(DEFAULT_GAP, (_bottomPictureBox.Height - _topPictureBox.Height) / 2);
			else 
				_topPictureBox.Location = new Point(DEFAULT_GAP, ((_labelHeight - _topPictureBox.Height)/2));
		}

		protected void initLabel()
		{
			_label.Text = _text;
			if (_bottomUsed)
				_label.Location = new Point(10 + _topPictureBox.Width, (_bottomPictureBox.Height - _label.Height) / 2);
			else 
				_label.Location = new Point(10 + _topPictureBox.Width, ((_labelHeight - _label.Height)/2));
		}
		#endregion

		#region SystemGeneratedCode
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this._bottomPictureBox = new System.Windows.Forms.PictureBox();
			this._topPictureBox = new System.Windows.Forms.PictureBox();
			this._label = new TransparentLabel();
			((System.ComponentModel.ISupportInitialize)(this._bottomPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._topPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// _bottomPictureBox
			// 
			this._bottomPictureBox.Location = new System.Drawing.Point(105, 76);
			this._bottomPictureBox.Name = "_bottomPictureBox";
			this._bottomPictureBox.Size = new System.Drawing.Size(100, 50);
			this._bottomPictureBox.TabIndex = 0;
			this._bottomPictureBox.TabStop = false;
			// 
			// _topPictureBox
			// 
			this._topPictureBox.Location = new System.Drawing.Point(160, 95);
			this._topPictureBox.Name = "_topPictureBox";
			this._topPictureBox.Size = new System.Drawing.Size(100, 50);
			this._topPictureBox.TabIndex = 1;
			this._topPictureBox.TabStop = false;
			// 
			// _label
			// 
			this._label.AutoSize = true;
			this._label.Name = "_label";
			// 
			// MultiPictureLabel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._label);
			this.Controls.Add(this._topPictureBox);
			this.Controls.Add(this._bottomPictureBox);
			this.Name = "MultiPictureLabel";
			this.Size = new System.Drawing.Size(360, 183);
			((System.ComponentModel.ISupportInitialize)(this._bottomPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._topPictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox _bottomPictureBox;
		private System.Windows.Forms.PictureBox _topPictureBox;
		private TransparentLabel _label;
		#endregion
	}
}
