namespace iRacingOnlineStatus
{
    partial class frmOptions
    {
        private System.ComponentModel.IContainer components = null;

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
            this.lblTitle = new System.Windows.Forms.Label();
            this.chkOnline = new System.Windows.Forms.CheckBox();
            this.chkOffline = new System.Windows.Forms.CheckBox();
            this.chkSession = new System.Windows.Forms.CheckBox();
            this.chkLeaveSession = new System.Windows.Forms.CheckBox();
            this.chkInGame = new System.Windows.Forms.CheckBox();
            this.chkSound = new System.Windows.Forms.CheckBox();
            this.lblFontSize = new System.Windows.Forms.Label();
            this.numFontSize = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numFontSize)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(158)))), ((int)(((byte)(218)))));
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.lblTitle.Size = new System.Drawing.Size(314, 27);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Notifications";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkOnline
            // 
            this.chkOnline.AutoSize = true;
            this.chkOnline.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkOnline.Location = new System.Drawing.Point(12, 38);
            this.chkOnline.Name = "chkOnline";
            this.chkOnline.Size = new System.Drawing.Size(290, 17);
            this.chkOnline.TabIndex = 1;
            this.chkOnline.Text = "Notify when a friend comes online";
            this.chkOnline.UseVisualStyleBackColor = true;
            // 
            // chkOffline
            // 
            this.chkOffline.AutoSize = true;
            this.chkOffline.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkOffline.Location = new System.Drawing.Point(12, 63);
            this.chkOffline.Name = "chkOffline";
            this.chkOffline.Size = new System.Drawing.Size(290, 17);
            this.chkOffline.TabIndex = 2;
            this.chkOffline.Text = "Notify when a friend goes offline";
            this.chkOffline.UseVisualStyleBackColor = true;
            // 
            // chkSession
            // 
            this.chkSession.AutoSize = true;
            this.chkSession.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkSession.Location = new System.Drawing.Point(12, 88);
            this.chkSession.Name = "chkSession";
            this.chkSession.Size = new System.Drawing.Size(290, 17);
            this.chkSession.TabIndex = 3;
            this.chkSession.Text = "Notify when a friend registers for a session";
            this.chkSession.UseVisualStyleBackColor = true;
            // 
            // chkLeaveSession
            // 
            this.chkLeaveSession.AutoSize = true;
            this.chkLeaveSession.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkLeaveSession.Location = new System.Drawing.Point(12, 113);
            this.chkLeaveSession.Name = "chkLeaveSession";
            this.chkLeaveSession.Size = new System.Drawing.Size(290, 17);
            this.chkLeaveSession.TabIndex = 4;
            this.chkLeaveSession.Text = "Notify when a friend leaves a session";
            this.chkLeaveSession.UseVisualStyleBackColor = true;
            // 
            // chkInGame
            // 
            this.chkInGame.AutoSize = true;
            this.chkInGame.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkInGame.Location = new System.Drawing.Point(12, 138);
            this.chkInGame.Name = "chkInGame";
            this.chkInGame.Size = new System.Drawing.Size(290, 17);
            this.chkInGame.TabIndex = 5;
            this.chkInGame.Text = "Notify while in game";
            this.chkInGame.UseVisualStyleBackColor = true;
            // 
            // chkSound
            // 
            this.chkSound.AutoSize = true;
            this.chkSound.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkSound.Location = new System.Drawing.Point(12, 163);
            this.chkSound.Name = "chkSound";
            this.chkSound.Size = new System.Drawing.Size(290, 17);
            this.chkSound.TabIndex = 6;
            this.chkSound.Text = "Play sound";
            this.chkSound.UseVisualStyleBackColor = true;
            // 
            // lblFontSize
            // 
            this.lblFontSize.AutoSize = true;
            this.lblFontSize.Location = new System.Drawing.Point(9, 200);
            this.lblFontSize.Name = "lblFontSize";
            this.lblFontSize.Size = new System.Drawing.Size(120, 13);
            this.lblFontSize.TabIndex = 7;
            this.lblFontSize.Text = "Friends list font size";
            // 
            // numFontSize
            // 
            this.numFontSize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(38)))));
            this.numFontSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numFontSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.numFontSize.Location = new System.Drawing.Point(150, 198);
            this.numFontSize.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numFontSize.Minimum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.numFontSize.Name = "numFontSize";
            this.numFontSize.Size = new System.Drawing.Size(50, 20);
            this.numFontSize.TabIndex = 8;
            this.numFontSize.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // btnOK
            // 
            this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(158)))), ((int)(((byte)(218)))));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Location = new System.Drawing.Point(146, 238);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(158)))), ((int)(((byte)(218)))));
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(227, 238);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmOptions
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(48)))));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(314, 275);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.numFontSize);
            this.Controls.Add(this.lblFontSize);
            this.Controls.Add(this.chkSound);
            this.Controls.Add(this.chkInGame);
            this.Controls.Add(this.chkLeaveSession);
            this.Controls.Add(this.chkSession);
            this.Controls.Add(this.chkOffline);
            this.Controls.Add(this.chkOnline);
            this.Controls.Add(this.lblTitle);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOptions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.Load += new System.EventHandler(this.frmOptions_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numFontSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.CheckBox chkOnline;
        private System.Windows.Forms.CheckBox chkOffline;
        private System.Windows.Forms.CheckBox chkSession;
        private System.Windows.Forms.CheckBox chkLeaveSession;
        private System.Windows.Forms.CheckBox chkInGame;
        private System.Windows.Forms.CheckBox chkSound;
        private System.Windows.Forms.Label lblFontSize;
        private System.Windows.Forms.NumericUpDown numFontSize;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
