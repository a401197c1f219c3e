namespace gui
{
    partial class SettingsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
            this._okPictureBox = new System.Windows.Forms.PictureBox();
            this._accountPanel = new System.Windows.Forms.Panel();
            this._bannerLabel = new System.Windows.Forms.Label();
            this._deleteLabel = new System.Windows.Forms.Label();
            this._addLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this._okPictureBox)).BeginInit();
            this._accountPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _okPictureBox
            // 
            this._okPictureBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._okPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("_okPictureBox.Image")));
            this._okPictureBox.Location = new System.Drawing.Point(0, 341);
            this._okPictureBox.Name = "_okPictureBox";
            this._okPictureBox.Size = new System.Drawing.Size(396, 64);
            this._okPictureBox.TabIndex = 4;
            this._okPictureBox.TabStop = false;
            this._okPictureBox.MouseLeave += new System.EventHandler(this._okPictureBox_MouseLeave);
            this._okPictureBox.Click += new System.EventHandler(this._okPictureBox_Click);
            this._okPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this._okPictureBox_MouseDown);
            this._okPictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this._okPictureBox_MouseUp);
            this._okPictureBox.MouseEnter += new System.EventHandler(this._okPictureBox_MouseEnter);
            // 
            // _accountPanel
            // 
            this._accountPanel.BackgroundImage = global::gui.Resource.Option_account_youtube;
            this._accountPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this._accountPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._accountPanel.Controls.Add(this._bannerLabel);
            this._accountPanel.Controls.Add(this._deleteLabel);
            this._accountPanel.Controls.Add(this._addLabel);
            this._accountPanel.Controls.Add(this.label2);
            this._accountPanel.Location = new System.Drawing.Point(17, 159);
            this._accountPanel.Name = "_accountPanel";
            this._accountPanel.Size = new System.Drawing.Size(367, 142);
            this._accountPanel.TabIndex = 3;
            // 
            // _bannerLabel
            // 
            this._bannerLabel.AutoSize = true;
            this._bannerLabel.Font = new System.Drawing.Font("PF Handbook Pro", 13.25F);
            this._bannerLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this._bannerLabel.Location = new System.Drawing.Point(29, 66);
            this._bannerLabel.Name = "_bannerLabel";
            this._bannerLabel.Size = new System.Drawing.Size(308, 38);
            this._bannerLabel.TabIndex = 5;
            this._bannerLabel.Text = "Вы можете добавить аккаунт,\r\nчтобы качать приватные видео своих друзей";
            this._bannerLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _deleteLabel
            // 
            this._deleteLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            this._deleteLabel.Font = new System.Drawing.Font("PF Handbook Pro", 8.25F);
            this._deleteLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(167)))), ((int)(((byte)(0)))));
            this._deleteLabel.Image = global::gui.Resource.DeleteAccount_NORM;
            this._deleteLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._deleteLabel.Location = new System.Drawing.Point(303, 7);
            this._deleteLabel.Name = "_deleteLabel";
            this._deleteLabel.Size = new System.Drawing.Size(55, 12);
            this._deleteLabel.TabIndex = 4;
            this._deleteLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this._deleteLabel.MouseLeave += new System.EventHandler(this._deleteLabel_MouseLeave);
            this._deleteLabel.Click += new System.EventHandler(this._deleteLabel_Click);
            this._deleteLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this._deleteLabel_MouseDown);
            this._deleteLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this._deleteLabel_MouseUp);
            this._deleteLabel.MouseEnter += new System.EventHandler(this._deleteLabel_MouseEnter);
            // 
            // _addLabel
            // 
            this._addLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            this._addLabel.Font = new System.Drawing.Font("PF Handbook Pro", 8.25F);
            this._addLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(167)))), ((int)(((byte)(0)))));
            this._addLabel.Image = global::gui.Resource.AddAccount_NORM;
            this._addLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._addLabel.Location = new System.Drawing.Point(223, 7);
            this._addLabel.Name = "_addLabel";
            this._addLabel.Size = new System.Drawing.Size(55, 12);
            this._addLabel.TabIndex = 3;
            this._addLabel.MouseLeave += new System.EventHandler(this._addLabel_MouseLeave);
            this._addLabel.Click += new System.EventHandler(this._addLabel_Click);
            this._addLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this._addLabel_MouseDown);
            this._addLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this._addLabel_MouseUp);
            this._addLabel.MouseEnter += new System.EventHandler(this._addLabel_MouseEnter);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            this.label2.Font = new System.Drawing.Font("PF Handbook Pro", 8.25F);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(31, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "Аккаунт";
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.checkBox2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.checkBox1);
            this.panel1.Location = new System.Drawing.Point(17, 18);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(367, 161);
            this.panel1.TabIndex = 0;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Enabled = false;
            this.checkBox2.Font = new System.Drawing.Font("PF Handbook Pro", 11.25F);
            this.checkBox2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.checkBox2.Location = new System.Drawing.Point(25, 77);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(210, 21);
            this.checkBox2.TabIndex = 2;
            this.checkBox2.Text = "Показывать всплывающие окна";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            this.label1.Font = new System.Drawing.Font("PF Handbook Pro", 8.25F);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(16, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "Основные";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Enabled = false;
            this.checkBox1.Font = new System.Drawing.Font("PF Handbook Pro", 11.25F);
            this.checkBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.checkBox1.Location = new System.Drawing.Point(25, 50);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(202, 21);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "Сворачивать программу в трей";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(396, 405);
            this.Controls.Add(this._okPictureBox);
            this.Controls.Add(this._accountPanel);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("PF Handbook Pro", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "SettingsForm";
            this.Text = "Настройки";
            ((System.ComponentModel.ISupportInitialize)(this._okPictureBox)).EndInit();
            this._accountPanel.ResumeLayout(false);
            this._accountPanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Panel _accountPanel;
        private System.Windows.Forms.Label _bannerLabel;
        private System.Windows.Forms.Label _deleteLabel;
        private System.Windows.Forms.Label _addLabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox _okPictureBox;

    }
}
