namespace gui
{
    partial class Settings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Settings));
            this.Pass_Tb = new System.Windows.Forms.TextBox();
            this.Login_Tb = new System.Windows.Forms.TextBox();
            this.Pass_Lab = new System.Windows.Forms.Label();
            this.Login_lab = new System.Windows.Forms.Label();
            this.Auth_Gb = new System.Windows.Forms.GroupBox();
            this.Proxy_Gb = new System.Windows.Forms.GroupBox();
            this.ProxyPass_Lab = new System.Windows.Forms.Label();
            this.ProxyPass_Tb = new System.Windows.Forms.TextBox();
            this.ProxyLogin_Lab = new System.Windows.Forms.Label();
            this.ProxyLogin_Tb = new System.Windows.Forms.TextBox();
            this.ProxyUrl_Lab = new System.Windows.Forms.Label();
            this.ProxyUrl_Tb = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.Auth_Gb.SuspendLayout();
            this.Proxy_Gb.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pass_Tb
            // 
            this.Pass_Tb.BackColor = System.Drawing.SystemColors.Menu;
            this.Pass_Tb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pass_Tb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Pass_Tb.Location = new System.Drawing.Point(118, 62);
            this.Pass_Tb.Name = "Pass_Tb";
            this.Pass_Tb.Size = new System.Drawing.Size(220, 22);
            this.Pass_Tb.TabIndex = 10;
            this.Pass_Tb.UseSystemPasswordChar = true;
            // 
            // Login_Tb
            // 
            this.Login_Tb.BackColor = System.Drawing.SystemColors.Menu;
            this.Login_Tb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Login_Tb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Login_Tb.Location = new System.Drawing.Point(118, 34);
            this.Login_Tb.Name = "Login_Tb";
            this.Login_Tb.Size = new System.Drawing.Size(220, 22);
            this.Login_Tb.TabIndex = 9;
            // 
            // Pass_Lab
            // 
            this.Pass_Lab.AutoSize = true;
            this.Pass_Lab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Pass_Lab.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.Pass_Lab.Location = new System.Drawing.Point(7, 64);
            this.Pass_Lab.Name = "Pass_Lab";
            this.Pass_Lab.Size = new System.Drawing.Size(68, 16);
            this.Pass_Lab.TabIndex = 8;
            this.Pass_Lab.Text = "Password";
            // 
            // Login_lab
            // 
            this.Login_lab.AutoSize = true;
            this.Login_lab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Login_lab.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.Login_lab.Location = new System.Drawing.Point(7, 34);
            this.Login_lab.Name = "Login_lab";
            this.Login_lab.Size = new System.Drawing.Size(41, 16);
            this.Login_lab.TabIndex = 7;
            this.Login_lab.Text = "Login";
            // 
            // Auth_Gb
            // 
            this.Auth_Gb.Controls.Add(this.Pass_Tb);
            this.Auth_Gb.Controls.Add(this.Login_lab);
            this.Auth_Gb.Controls.Add(this.Login_Tb);
            this.Auth_Gb.Controls.Add(this.Pass_Lab);
            this.Auth_Gb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Auth_Gb.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.Auth_Gb.Location = new System.Drawing.Point(12, 12);
            this.Auth_Gb.Name = "Auth_Gb";
            this.Auth_Gb.Size = new System.Drawing.Size(349, 104);
            this.Auth_Gb.TabIndex = 11;
            this.Auth_Gb.TabStop = false;
            this.Auth_Gb.Text = "Authentication";
            // 
            // Proxy_Gb
            // 
            this.Proxy_Gb.Controls.Add(this.ProxyPass_Lab);
            this.Proxy_Gb.Controls.Add(this.ProxyPass_Tb);
            this.Proxy_Gb.Controls.Add(this.ProxyLogin_Lab);
            this.Proxy_Gb.Controls.Add(this.ProxyLogin_Tb);
            this.Proxy_Gb.Controls.Add(this.ProxyUrl_Lab);
            this.Proxy_Gb.Controls.Add(this.ProxyUrl_Tb);
            this.Proxy_Gb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Proxy_Gb.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.Proxy_Gb.Location = new System.Drawing.Point(12, 133);
            this.Proxy_Gb.Name = "Proxy_Gb";
            this.Proxy_Gb.Size = new System.Drawing.Size(349, 134);
            this.Proxy_Gb.TabIndex = 12;
            this.Proxy_Gb.TabStop = false;
            this.Proxy_Gb.Text = "Proxy";
            // 
            // ProxyPass_Lab
            // 
            this.ProxyPass_Lab.AutoSize = true;
            this.ProxyPass_Lab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ProxyPass_Lab.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.ProxyPass_Lab.Location = new System.Drawing.Point(7, 94);
            this.ProxyPass_Lab.Name = "ProxyPass_Lab";
            this.ProxyPass_Lab.Size = new System.Drawing.Size(105, 16);
            this.ProxyPass_Lab.TabIndex = 15;
            this.ProxyPass_Lab.Text = "Proxy Password";
            // 
            // ProxyPass_Tb
            // 
            this.ProxyPass_Tb.BackColor = System.Drawing.SystemColors.Menu;
            this.ProxyPass_Tb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ProxyPass_Tb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ProxyPass_Tb.Location = new System.Drawing.Point(118, 92);
            this.ProxyPass_Tb.Name = "ProxyPass_Tb";
            this.ProxyPass_Tb.Size = new System.Drawing.Size(220, 22);
            this.ProxyPass_Tb.TabIndex = 16;
            this.ProxyPass_Tb.UseSystemPasswordChar = true;
            // 
            // ProxyLogin_Lab
            // 
            this.ProxyLogin_Lab.AutoSize = true;
            this.ProxyLogin_Lab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ProxyLogin_Lab.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.ProxyLogin_Lab.Location = new System.Drawing.Point(7, 66);
            this.ProxyLogin_Lab.Name = "ProxyLogin_Lab";
            this.ProxyLogin_Lab.Size = new System.Drawing.Size(78, 16);
            this.ProxyLogin_Lab.TabIndex = 13;
            this.ProxyLogin_Lab.Text = "Proxy Login";
            this.ProxyLogin_Lab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ProxyLogin_Tb
            // 
            this.ProxyLogin_Tb.BackColor = System.Drawing.SystemColors.Menu;
            this.ProxyLogin_Tb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ProxyLogin_Tb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ProxyLogin_Tb.Location = new System.Drawing.Point(118, 64);
            this.ProxyLogin_Tb.Name = "ProxyLogin_Tb";
            this.ProxyLogin_Tb.Size = new System.Drawing.Size(220, 22);
            this.ProxyLogin_Tb.TabIndex = 14;
            // 
            // ProxyUrl_Lab
            // 
            this.ProxyUrl_Lab.AutoSize = true;
            this.ProxyUrl_Lab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ProxyUrl_Lab.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.ProxyUrl_Lab.Location = new System.Drawing.Point(7, 36);
            this.ProxyUrl_Lab.Name = "ProxyUrl_Lab";
            this.ProxyUrl_Lab.Size = new System.Drawing.Size(62, 16);
            this.ProxyUrl_Lab.TabIndex = 11;
            this.ProxyUrl_Lab.Text = "Proxy Url";
            // 
            // ProxyUrl_Tb
            // 
            this.ProxyUrl_Tb.BackColor = System.Drawing.SystemColors.Menu;
            this.ProxyUrl_Tb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ProxyUrl_Tb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ProxyUrl_Tb.Location = new System.Drawing.Point(118, 36);
            this.ProxyUrl_Tb.Name = "ProxyUrl_Tb";
            this.ProxyUrl_Tb.Size = new System.Drawing.Size(220, 22);
            this.ProxyUrl_Tb.TabIndex = 12;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.button1.Location = new System.Drawing.Point(258, 273);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(103, 26);
            this.button1.TabIndex = 13;
            this.button1.Text = "Save Settings";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(372, 309);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.Proxy_Gb);
            this.Controls.Add(this.Auth_Gb);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Settings";
            this.Text = "Settings";
            this.Auth_Gb.ResumeLayout(false);
            this.Auth_Gb.PerformLayout();
            this.Proxy_Gb.ResumeLayout(false);
            this.Proxy_Gb.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox Pass_Tb;
        private System.Windows.Forms.TextBox Login_Tb;
        private System.Windows.Forms.Label Pass_Lab;
        private System.Windows.Forms.Label Login_lab;
        private System.Windows.Forms.GroupBox Auth_Gb;
        private System.Windows.Forms.GroupBox Proxy_Gb;
        private System.Windows.Forms.Label ProxyPass_Lab;
        private System.Windows.Forms.TextBox ProxyPass_Tb;
        private System.Windows.Forms.Label ProxyLogin_Lab;
        private System.Windows.Forms.TextBox ProxyLogin_Tb;
        private System.Windows.Forms.Label ProxyUrl_Lab;
        private System.Windows.Forms.TextBox ProxyUrl_Tb;
        private System.Windows.Forms.Button button1;
    }
}
