namespace gui
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._linkBox = new System.Windows.Forms.TextBox();
            this._downloadButton = new System.Windows.Forms.PictureBox();
            this._optionsLabel = new gui.Controls.MultiPictureLabel(32, global::gui.Resource.MainFormOptions_normal, global::gui.Resource.settings, "Настройки");
            this._settingsButton = new System.Windows.Forms.Button();
            this._downloadList = new GlacialComponents.Controls.GlacialList();
            this._pollTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._downloadButton)).BeginInit();
            this.SuspendLayout();
            // 
            // _linkBox
            // 
            this._linkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this._linkBox.Location = new System.Drawing.Point(12, 16);
            this._linkBox.Name = "_linkBox";
            this._linkBox.Size = new System.Drawing.Size(360, 22);
            this._linkBox.TabIndex = 0;
            // 
            // _downloadButton
            // 
            this._downloadButton.Image = global::gui.Resource.MainFormDownload_normal;
            this._downloadButton.Location = new System.Drawing.Point(380, 10);
            this._downloadButton.Name = "_downloadButton";
            this._downloadButton.Size = new System.Drawing.Size(110, 32);
            this._downloadButton.TabIndex = 1;
            this._downloadButton.TabStop = false;
            this._downloadButton.MouseLeave += new System.EventHandler(this._downloadButton_MouseLeave);
            this._downloadButton.Click += new System.EventHandler(this._downloadButton_Click);
            this._downloadButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this._downloadButton_MouseDown);
            this._downloadButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this._downloadButton_MouseUp);
            this._downloadButton.MouseEnter += new System.EventHandler(this._downloadButton_MouseEnter);
            // 
            // _optionsLabel
            // 
            this._optionsLabel.Location = new System.Drawing.Point(500, 10);
            this._optionsLabel.Name = "_optionsLabel";
            this._optionsLabel.TabIndex = 2;
            // 
            // _settingsButton
            // 
            this._settingsButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this._settingsButton.ForeColor = System.Drawing.SystemColors.HotTrack;
            this._settingsButton.Location = new System.Drawing.Point(628, 13);
            this._settingsButton.Name = "_settingsButton";
            this._settingsButton.Size = new System.Drawing.Size(80, 26);
            this._settingsButton.TabIndex = 3;
            this._settingsButton.Text = "Settings";
            this._settingsButton.Click += new System.EventHandler(this._settingsButton_Click);
            // 
            // _downloadList
            // 
            this._downloadList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._downloadList.BackColor = System.Drawing.Color.White;
            this._downloadList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._downloadList.Columns.Add(new GlacialComponents.Controls.GLColumn { Width = 30 });
            this._downloadList.Columns.Add(new GlacialComponents.Controls.GLColumn { Width = gui.Model.Common.TITLE_COLUMN_WIDTH });
            this._downloadList.Columns.Add(new GlacialComponents.Controls.GLColumn { Width = 80 });
            this._downloadList.Columns.Add(new GlacialComponents.Controls.GLColumn { Width = 80 });
            this._downloadList.Columns.Add(new GlacialComponents.Controls.GLColumn { Width = gui.Model.Common.PROGRESS_BAR_WIDTH + 10 });
            this._downloadList.Columns.Add(new GlacialComponents.Controls.GLColumn { Width = 30 });
            this._downloadList.Font = gui.Model.Common.ROW_FONT;
            this._downloadList.ItemHeight = gui.Model.Common.ROW_HEIGHT;
            this._downloadList.Location = new System.Drawing.Point(12, 52);
            this._downloadList.Name = "_downloadList";
            this._downloadList.Size = new System.Drawing.Size(696, 296);
            this._downloadList.TabIndex = 4;
            // 
            // _pollTimer
            // 
            this._pollTimer.Enabled = true;
            this._pollTimer.Interval = 500;
            this._pollTimer.Tick += new System.EventHandler(this._pollTimer_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(720, 360);
            this.Controls.Add(this._downloadList);
            this.Controls.Add(this._settingsButton);
            this.Controls.Add(this._optionsLabel);
            this.Controls.Add(this._downloadButton);
            this.Controls.Add(this._linkBox);
            this.Icon = global::gui.Resource.icon;
            this.Name = "MainForm";
            this.Text = "Video Downloader";
            ((System.ComponentModel.ISupportInitialize)(this._downloadButton)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox _linkBox;
        private System.Windows.Forms.PictureBox _downloadButton;
        private gui.Controls.MultiPictureLabel _optionsLabel;
        private System.Windows.Forms.Button _settingsButton;
        private GlacialComponents.Controls.GlacialList _downloadList;
        private System.Windows.Forms.Timer _pollTimer;
    }
}
