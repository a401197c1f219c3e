namespace gui
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using gui.Controls;


    public partial class DownloadForm : Form
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private IContainer components = null;
        private PictureBox _thumbnailBox;
        private Label _durationLabel;
        private PictureBox _downloadButton;
        private Label _qualityLabel;
        private Label _pathLabel;
        private PictureBox _browseBox;
        private PictureBox _browseButton;
        private TextBox _pathBox;
        private ImageList _imageList;
        private SaveFileDialog _saveFileDialog; 
        private TransparentLabel _titleLabel;


        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истина, если управляемый ресурс должен быть удален; иначе ложь.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( this.components != null ) )
            {
                this.components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadForm));
            this._thumbnailBox = new System.Windows.Forms.PictureBox();
            this._durationLabel = new System.Windows.Forms.Label();
            this._downloadButton = new System.Windows.Forms.PictureBox();
            this._qualityLabel = new System.Windows.Forms.Label();
            this._pathLabel = new System.Windows.Forms.Label();
            this._browseBox = new System.Windows.Forms.PictureBox();
            this._browseButton = new System.Windows.Forms.PictureBox();
            this._pathBox = new System.Windows.Forms.TextBox();
            this._saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this._titleLabel = new gui.Controls.TransparentLabel();
            ((System.ComponentModel.ISupportInitialize)(this._thumbnailBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._downloadButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._browseBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._browseButton)).BeginInit();
            this.SuspendLayout();
            // 
            // _thumbnailBox
            // 
            this._thumbnailBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_thumbnailBox.BackgroundImage")));
            this._thumbnailBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._thumbnailBox.Location = new System.Drawing.Point(26, 23);
            this._thumbnailBox.Name = "_thumbnailBox";
            this._thumbnailBox.Size = new System.Drawing.Size(70, 53);
            this._thumbnailBox.TabIndex = 1;
            this._thumbnailBox.TabStop = false;
            // 
            // _durationLabel
            // 
            this._durationLabel.AutoSize = true;
            this._durationLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._durationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this._durationLabel.ForeColor = System.Drawing.Color.White;
            this._durationLabel.Location = new System.Drawing.Point(26, 59);
            this._durationLabel.Name = "_durationLabel";
            this._durationLabel.Padding = new System.Windows.Forms.Padding(2);
            this._durationLabel.Size = new System.Drawing.Size(38, 17);
            this._durationLabel.TabIndex = 2;
            this._durationLabel.Text = "00:00";
            this._durationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // _downloadButton
            // 
            this._downloadButton.Cursor = System.Windows.Forms.Cursors.Default;
            this._downloadButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._downloadButton.Image = global::gui.Resource.DownloadButton_norm2;
            this._downloadButton.Location = new System.Drawing.Point(0, 295);
            this._downloadButton.Name = "_downloadButton";
            this._downloadButton.Size = new System.Drawing.Size(496, 66);
            this._downloadButton.TabIndex = 3;
            this._downloadButton.TabStop = false;
            this._downloadButton.MouseLeave += new System.EventHandler(this._downloadButton_MouseLeave);
            this._downloadButton.Click += new System.EventHandler(this._downloadButton_Click);
            this._downloadButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this._downloadButton_MouseDown);
            this._downloadButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this._downloadButton_MouseUp);
            this._downloadButton.MouseEnter += new System.EventHandler(this._downloadButton_MouseEnter);
            // 
            // _qualityLabel
            // 
            this._qualityLabel.AutoSize = true;
            this._qualityLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._qualityLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this._qualityLabel.Location = new System.Drawing.Point(44, 132);
            this._qualityLabel.Name = "_qualityLabel";
            this._qualityLabel.Size = new System.Drawing.Size(85, 16);
            this._qualityLabel.TabIndex = 6;
            this._qualityLabel.Text = "Quality / Size";
            // 
            // _pathLabel
            // 
            this._pathLabel.AutoSize = true;
            this._pathLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this._pathLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this._pathLabel.Location = new System.Drawing.Point(44, 196);
            this._pathLabel.Name = "_pathLabel";
            this._pathLabel.Size = new System.Drawing.Size(67, 16);
            this._pathLabel.TabIndex = 8;
            this._pathLabel.Text = "Save as...";
            // 
            // _browseBox
            // 
            this._browseBox.BackgroundImage = global::gui.Resource.TextBox4Save;
            this._browseBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this._browseBox.Location = new System.Drawing.Point(41, 215);
            this._browseBox.Name = "_browseBox";
            this._browseBox.Size = new System.Drawing.Size(361, 33);
            this._browseBox.TabIndex = 9;
            this._browseBox.TabStop = false;
            // 
            // _browseButton
            // 
            this._browseButton.Cursor = System.Windows.Forms.Cursors.Default;
            this._browseButton.Image = global::gui.Resource.Browse_norm;
            this._browseButton.Location = new System.Drawing.Point(411, 216);
            this._browseButton.Name = "_browseButton";
            this._browseButton.Size = new System.Drawing.Size(43, 32);
            this._browseButton.TabIndex = 10;
            this._browseButton.TabStop = false;
            this._browseButton.MouseLeave += new System.EventHandler(this._browseButton_MouseLeave);
            this._browseButton.Click += new System.EventHandler(this._browseButton_Click);
            this._browseButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this._browseButton_MouseDown);
            this._browseButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this._browseButton_MouseUp);
            this._browseButton.MouseEnter += new System.EventHandler(this._browseButton_MouseEnter);
            // 
            // _pathBox
            // 
            this._pathBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._pathBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._pathBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this._pathBox.Location = new System.Drawing.Point(82, 225);
            this._pathBox.Name = "_pathBox";
            this._pathBox.Size = new System.Drawing.Size(308, 19);
            this._pathBox.TabIndex = 11;
            this._pathBox.TextChanged += new System.EventHandler(this._pathBox_TextChanged);
            // 
            // _titleLabel
            // 
            this._titleLabel.AutoSize = true;
            this._titleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._titleLabel.ForeColor = System.Drawing.Color.Black;
            this._titleLabel.Location = new System.Drawing.Point(129, 42);
            this._titleLabel.Name = "_titleLabel";
            this._titleLabel.Size = new System.Drawing.Size(45, 24);
            this._titleLabel.TabIndex = 12;
            this._titleLabel.Text = "Title";
            // 
            // DownloadForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BackgroundImage = global::gui.Resource.DownloadForm_top;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(496, 361);
            this.Controls.Add(this._titleLabel);
            this.Controls.Add(this._pathBox);
            this.Controls.Add(this._browseButton);
            this.Controls.Add(this._browseBox);
            this.Controls.Add(this._pathLabel);
            this.Controls.Add(this._qualityLabel);
            this.Controls.Add(this._downloadButton);
            this.Controls.Add(this._durationLabel);
            this.Controls.Add(this._thumbnailBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "DownloadForm";
            this.Text = "Download";
            ((System.ComponentModel.ISupportInitialize)(this._thumbnailBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._downloadButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._browseBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._browseButton)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


    }
}
