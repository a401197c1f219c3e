/*
 * A fixed tool-window dialog that collects a login and password and passes them to whoever
 * subscribes to DataReceived. The save picture box acts as the button: its mouse handlers swap its
 * image between the normal, hover and pressed states. A click checks that both fields are
 * non-empty, raises DataReceived with an AccountEventArgs holding the two strings, then closes the
 * form. If either field is empty, an error box is shown and the form stays open.
 */
using gui.Model;
using System;
using System.Windows.Forms;


namespace gui
{
    public class AccountForm : Form
    {
        /// <summary>
        /// A public delegate field rather than an event, so outside code can also assign or invoke
        /// it directly.
        /// </summary>
        public EventHandler DataReceived;
        #region Designer

        private System.ComponentModel.IContainer components;
        private PictureBox _okButton;
        private Panel panel1;
        private Label label1;
        private TextBox _loginTextBox;
        private PictureBox pictureBox2;
        private Label label2;
        private TextBox _passwordTextBox;
        private PictureBox pictureBox3;
        private RichTextBox richTextBox1;
        private RichTextBox richTextBox2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
{
    this.panel1 = new System.Windows.Forms.Panel();
    this.richTextBox1 = new System.Windows.Forms.RichTextBox();
    this.richTextBox2 = new System.Windows.Forms.RichTextBox();
    this.label2 = new System.Windows.Forms.Label();
    this._passwordTextBox = new System.Windows.Forms.TextBox();
    this.pictureBox3 = new System.Windows.Forms.PictureBox();
    this.label1 = new System.Windows.Forms.Label();
    this._loginTextBox = new System.Windows.Forms.TextBox();
    this.pictureBox2 = new System.Windows.Forms.PictureBox();
    this._okButton = new System.Windows.Forms.PictureBox();
    this.panel1.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this._okButton)).BeginInit();
    this.SuspendLayout();
    // 
    // panel1
    // 
    this.panel1.Controls.Add(this.richTextBox1);
    this.panel1.Controls.Add(this.richTextBox2);
    this.panel1.Controls.Add(this.label2);
    this.panel1.Controls.Add(this._passwordTextBox);
    this.panel1.Controls.Add(this.pictureBox3);
    this.panel1.Controls.Add(this.label1);
    this.panel1.Controls.Add(this._loginTextBox);
    this.panel1.Controls.Add(this.pictureBox2);
    this.panel1.Location = new System.Drawing.Point(12, 12);
    this.panel1.Name = "panel1";
    this.panel1.Size = new System.Drawing.Size(372, 204);
    this.panel1.TabIndex = 1;
    // 
    // richTextBox1
    // 
    this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
    this.richTextBox1.Font = new System.Drawing.Font("PF Handbook Pro", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
    this.richTextBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))));
    this.richTextBox1.Location = new System.Drawing.Point(9, 32);
    this.richTextBox1.Name = "richTextBox1";
    this.richTextBox1.Size = new System.Drawing.Size(331, 34);
    this.richTextBox1.TabIndex = 10;
    this.richTextBox1.Text = "Данные нужны, чтобы скачать видео, \nпо другому скачать не получится.";
    // 
    // richTextBox2
    // 
    this.richTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
    this.richTextBox2.Font = new System.Drawing.Font("PF Handbook Pro", 13.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
    this.richTextBox2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(53)))), ((int)(((byte)(53)))));
    this.richTextBox2.Location = new System.Drawing.Point(10, 9);
    this.richTextBox2.Name = "richTextBox2";
    this.richTextBox2.Size = new System.Drawing.Size(352, 23);
    this.richTextBox2.TabIndex = 11;
    this.richTextBox2.Text = "Видео приватное — нужен аккаунт, чтобы скачать.";
    // 
    // label2
    // 
    this.label2.AutoSize = true;
    this.label2.Font = new System.Drawing.Font("PF Handbook Pro", 10.25F);
    this.label2.ForeColor = System.Drawing.SystemColors.GrayText;
    this.label2.Location = new System.Drawing.Point(15, 144);
    this.label2.Name = "label2";
    this.label2.Size = new System.Drawing.Size(47, 15);
    this.label2.TabIndex = 8;
    this.label2.Text = "Пароль";
    // 
    // _passwordTextBox
    // 
    this._passwordTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
    this._passwordTextBox.Font = new System.Drawing.Font("PF Handbook Pro", 11.25F);
    this._passwordTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
    this._passwordTextBox.Location = new System.Drawing.Point(20, 167);
    this._passwordTextBox.Name = "_passwordTextBox";
    this._passwordTextBox.PasswordChar = '*';
    this._passwordTextBox.Size = new System.Drawing.Size(315, 18);
    this._passwordTextBox.TabIndex = 7;
    this._passwordTextBox.Text = "";
    // 
    // pictureBox3
    // 
    this.pictureBox3.Image = global::gui.Resource.textbox;
    this.pictureBox3.Location = new System.Drawing.Point(14, 161);
    this.pictureBox3.Name = "pictureBox3";
    this.pictureBox3.Size = new System.Drawing.Size(330, 32);
    this.pictureBox3.TabIndex = 9;
    this.pictureBox3.TabStop = false;
    // 
    // label1
    // 
    this.label1.AutoSize = true;
    this.label1.Font = new System.Drawing.Font("PF Handbook Pro", 10.25F);
    this.label1.ForeColor = System.Drawing.SystemColors.GrayText;
    this.label1.Location = new System.Drawing.Point(16, 84);
    this.label1.Name = "label1";
    this.label1.Size = new System.Drawing.Size(37, 15);
    this.label1.TabIndex = 2;
    this.label1.Text = "Логин";
    // 
    // _loginTextBox
    // 
    this._loginTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
    this._loginTextBox.Font = new System.Drawing.Font("PF Handbook Pro", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
    this._loginTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
    this._loginTextBox.Location = new System.Drawing.Point(21, 107);
    this._loginTextBox.Name = "_loginTextBox";
    this._loginTextBox.Size = new System.Drawing.Size(315, 18);
    this._loginTextBox.TabIndex = 0;
    this._loginTextBox.Text = "";
    // 
    // pictureBox2
    // 
    this.pictureBox2.Image = global::gui.Resource.textbox;
    this.pictureBox2.Location = new System.Drawing.Point(15, 101);
    this.pictureBox2.Name = "pictureBox2";
    this.pictureBox2.Size = new System.Drawing.Size(330, 29);
    this.pictureBox2.TabIndex = 6;
    this.pictureBox2.TabStop = false;
    // 
    // _okButton
    // 
    this._okButton.BackgroundImage = global::gui.Resource.save_norm;
    this._okButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
    this._okButton.Dock = System.Windows.Forms.DockStyle.Bottom;
    this._okButton.ErrorImage = global::gui.Resource.save_norm;
    this._okButton.InitialImage = global::gui.Resource.save_norm;
    this._okButton.Location = new System.Drawing.Point(0, 234);
    this._okButton.Name = "_okButton";
    this._okButton.Size = new System.Drawing.Size(396, 64);
    this._okButton.TabIndex = 0;
    this._okButton.TabStop = false;
    this._okButton.MouseLeave += new System.EventHandler(this._okButton_MouseLeave);
    this._okButton.Click += new System.EventHandler(this._okButton_Click);
    this._okButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this._okButton_MouseDown);
    this._okButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this._okButton_MouseUp);
    this._okButton.MouseEnter += new System.EventHandler(this._okButton_MouseEnter);
    // 
    // AccountForm
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.BackColor = System.Drawing.SystemColors.Window;
    this.ClientSize = new System.Drawing.Size(396, 298);
    this.Controls.Add(this.panel1);
    this.Controls.Add(this._okButton);
    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
    this.Name = "AccountForm";
    this.Text = "Account";
    this.panel1.ResumeLayout(false);
    this.panel1.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this._okButton)).EndInit();
    this.ResumeLayout(false);
}

        #endregion

        public AccountForm()
        {
            InitializeComponent();
        }

        private void _okButton_MouseEnter(object sender, EventArgs e)
        {
            _okButton.Image = Resource.save_over;
            _okButton.Refresh();
        }
        private void _okButton_MouseLeave(object sender, EventArgs e)
        {
            _okButton.Image = Resource.save_norm;
            _okButton.Refresh();
        }
        /// <summary>
        /// Releasing the mouse restores the hover image; only MouseLeave brings back the normal
        /// image.
        /// </summary>
        private void _okButton_MouseUp(object sender, MouseEventArgs e)
        {
            _okButton.Image = Resource.save_over;
            _okButton.Refresh();
        }
        private void _okButton_MouseDown(object sender, MouseEventArgs e)
        {
            _okButton.Image = Resource.save_down;
            _okButton.Refresh();
        }
        private void _okButton_Click(object sender, EventArgs e)
        {
            // Whitespace-only input passes, since only null or empty text is rejected.
            if (String.IsNullOrEmpty(_loginTextBox.Text) || String.IsNullOrEmpty(_passwordTextBox.Text))
            {
                MessageBox.Show("Логин или пароль введены некорректно", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // With no subscriber the values are dropped, but the form still closes.
            if (this.DataReceived != null)
                this.DataReceived(this, new AccountEventArgs(this._loginTextBox.Text, this._passwordTextBox.Text));
            this.Close();
        }
    }
}
