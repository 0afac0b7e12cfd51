namespace update
{
	public partial class Form1 : global::System.Windows.Forms.Form
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.progressBar1 = new global::System.Windows.Forms.ProgressBar();
			this.progressBar2 = new global::System.Windows.Forms.ProgressBar();
			this.groupBox1 = new global::System.Windows.Forms.GroupBox();
			this.button1 = new global::System.Windows.Forms.Button();
			this.label1 = new global::System.Windows.Forms.Label();
			this.label2 = new global::System.Windows.Forms.Label();
			base.SuspendLayout();
			this.progressBar1.BackColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
			this.progressBar1.ForeColor = global::System.Drawing.Color.FromArgb(17, 158, 218);
			this.progressBar1.Location = new global::System.Drawing.Point(20, 28);
			this.progressBar1.Margin = new global::System.Windows.Forms.Padding(2);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new global::System.Drawing.Size(273, 11);
			this.progressBar1.Style = global::System.Windows.Forms.ProgressBarStyle.Continuous;
			this.progressBar1.TabIndex = 0;
			this.progressBar2.BackColor = global::System.Drawing.Color.FromArgb(64, 64, 64);
			this.progressBar2.ForeColor = global::System.Drawing.Color.FromArgb(17, 158, 218);
			this.progressBar2.Location = new global::System.Drawing.Point(20, 60);
			this.progressBar2.Margin = new global::System.Windows.Forms.Padding(2);
			this.progressBar2.Name = "progressBar2";
			this.progressBar2.Size = new global::System.Drawing.Size(273, 11);
			this.progressBar2.Style = global::System.Windows.Forms.ProgressBarStyle.Continuous;
			this.progressBar2.TabIndex = 1;
			this.groupBox1.BackColor = global::System.Drawing.Color.FromArgb(17, 158, 218);
			this.groupBox1.ForeColor = global::System.Drawing.Color.FromArgb(17, 158, 218);
			this.groupBox1.Location = new global::System.Drawing.Point(9, 77);
			this.groupBox1.Margin = new global::System.Windows.Forms.Padding(2);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new global::System.Windows.Forms.Padding(2);
			this.groupBox1.Size = new global::System.Drawing.Size(295, 1);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			this.button1.Enabled = false;
			this.button1.Location = new global::System.Drawing.Point(196, 88);
			this.button1.Margin = new global::System.Windows.Forms.Padding(2);
			this.button1.Name = "button1";
			this.button1.Size = new global::System.Drawing.Size(96, 24);
			this.button1.TabIndex = 4;
			this.button1.Text = "Done";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new global::System.EventHandler(this.button1_Click);
			this.label1.ForeColor = global::System.Drawing.Color.FromArgb(17, 158, 218);
			this.label1.Location = new global::System.Drawing.Point(22, 13);
			this.label1.Margin = new global::System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label1.Name = "label1";
			this.label1.Size = new global::System.Drawing.Size(271, 11);
			this.label1.TabIndex = 5;
			this.label1.Text = "label1";
			this.label2.ForeColor = global::System.Drawing.Color.FromArgb(17, 158, 218);
			this.label2.Location = new global::System.Drawing.Point(22, 44);
			this.label2.Margin = new global::System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label2.Name = "label2";
			this.label2.Size = new global::System.Drawing.Size(271, 11);
			this.label2.TabIndex = 6;
			this.label2.Text = "label2";
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = global::System.Drawing.Color.FromArgb(31, 31, 31);
			base.ClientSize = new global::System.Drawing.Size(313, 118);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.button1);
			base.Controls.Add(this.groupBox1);
			base.Controls.Add(this.progressBar2);
			base.Controls.Add(this.progressBar1);
			this.ForeColor = global::System.Drawing.SystemColors.ControlText;
			base.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
			base.Margin = new global::System.Windows.Forms.Padding(2);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "Form1";
			this.Text = "Update";
			base.Load += new global::System.EventHandler(this.Form1_Load);
			base.ResumeLayout(false);
		}

		private global::System.ComponentModel.IContainer components;

		public global::System.Windows.Forms.ProgressBar progressBar1;

		public global::System.Windows.Forms.ProgressBar progressBar2;

		private global::System.Windows.Forms.GroupBox groupBox1;

		public global::System.Windows.Forms.Button button1;

		public global::System.Windows.Forms.Label label1;

		public global::System.Windows.Forms.Label label2;
	}
}
