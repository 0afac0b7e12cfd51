namespace iRacingOnlineStatus
{
    partial class iRacingLauncher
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(iRacingLauncher));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.carousel1 = new Syncfusion.Windows.Forms.Tools.Carousel();
            this.carouselItem1 = new Syncfusion.Windows.Forms.Tools.CarouselItem();
            this.carouselItem2 = new Syncfusion.Windows.Forms.Tools.CarouselItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSpectate = new System.Windows.Forms.Button();
            this.btnDrive = new System.Windows.Forms.Button();
            this.gradientLabel1 = new Syncfusion.Windows.Forms.Tools.GradientLabel();
            ((System.ComponentModel.ISupportInitialize)(this.carouselItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.carouselItem2)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 15000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(158)))), ((int)(((byte)(218)))));
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(-4, -1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(598, 27);
            this.label2.TabIndex = 6;
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // carousel1
            // 
            this.carousel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.carousel1.BackColor = System.Drawing.Color.Black;
            this.carousel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.carousel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.carousel1.ForeColor = System.Drawing.Color.Black;
            this.carousel1.HighlightColor = System.Drawing.Color.DimGray;
            this.carousel1.ImageshadeColor = System.Drawing.Color.Black;
            this.carousel1.ImageSlides = true;
            this.carousel1.Items.Add(this.carouselItem1);
            this.carousel1.Items.Add(this.carouselItem2);
            this.carousel1.Location = new System.Drawing.Point(0, 0);
            this.carousel1.Name = "carousel1";
            this.carousel1.PadX = 0;
            this.carousel1.PadY = 0;
            this.carousel1.Perspective = 2F;
            this.carousel1.RotateAlways = false;
            this.carousel1.ShowImagePreview = false;
            this.carousel1.ShowImageShadow = true;
            this.carousel1.Size = new System.Drawing.Size(594, 455);
            this.carousel1.TabIndex = 7;
            this.carousel1.Text = "carousel1";
            this.carousel1.TouchTransitionSpeed = 1F;
            this.carousel1.UseOriginalImageinPreview = false;
            this.carousel1.VisualStyle = Syncfusion.Windows.Forms.Tools.CarouselVisualStyle.Default;
            this.carousel1.OnCarouselItemSelectionChanged += new Syncfusion.Windows.Forms.Tools.OnCarouselItemSelectionChangedEventHandler(this.carousel1_OnCarouselItemSelectionChanged);
            this.carousel1.OnCarouselItemSelectionChanging += new Syncfusion.Windows.Forms.Tools.OnCarouselItemSelectionChangingEventHandler(this.carousel1_OnCarouselItemSelectionChanging);
            this.carousel1.Click += new System.EventHandler(this.carousel1_Click);
            this.carousel1.Paint += new System.Windows.Forms.PaintEventHandler(this.carousel1_Paint);
            // 
            // carouselItem1
            // 
            this.carouselItem1.Location = new System.Drawing.Point(266, 93);
            this.carouselItem1.Name = "carouselItem1";
            this.carouselItem1.Size = new System.Drawing.Size(100, 50);
            this.carouselItem1.TabIndex = 0;
            this.carouselItem1.TabStop = false;
            this.carouselItem1.Tag = 0D;
            this.carouselItem1.Text = "carouselItem1";
            // 
            // carouselItem2
            // 
            this.carouselItem2.Location = new System.Drawing.Point(247, 280);
            this.carouselItem2.Name = "carouselItem2";
            this.carouselItem2.Size = new System.Drawing.Size(100, 50);
            this.carouselItem2.TabIndex = 1;
            this.carouselItem2.TabStop = false;
            this.carouselItem2.Tag = 180D;
            this.carouselItem2.Text = "carouselItem2";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(158)))), ((int)(((byte)(218)))));
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 346);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(593, 26);
            this.panel1.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(593, 26);
            this.label1.TabIndex = 0;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSpectate
            // 
            this.btnSpectate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSpectate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(48)))));
            this.btnSpectate.Location = new System.Drawing.Point(318, 298);
            this.btnSpectate.Name = "btnSpectate";
            this.btnSpectate.Size = new System.Drawing.Size(69, 25);
            this.btnSpectate.TabIndex = 6;
            this.btnSpectate.Text = "Spectate";
            this.btnSpectate.UseVisualStyleBackColor = true;
            this.btnSpectate.Click += new System.EventHandler(this.btnSpectate_Click);
            // 
            // btnDrive
            // 
            this.btnDrive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDrive.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(48)))));
            this.btnDrive.Location = new System.Drawing.Point(210, 298);
            this.btnDrive.Name = "btnDrive";
            this.btnDrive.Size = new System.Drawing.Size(81, 25);
            this.btnDrive.TabIndex = 5;
            this.btnDrive.Text = "Drive";
            this.btnDrive.UseVisualStyleBackColor = true;
            this.btnDrive.Click += new System.EventHandler(this.btnDrive_Click);
            // 
            // gradientLabel1
            // 
            this.gradientLabel1.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.Color.Transparent);
            this.gradientLabel1.BeforeTouchSize = new System.Drawing.Size(594, 24);
            this.gradientLabel1.BorderAppearance = System.Windows.Forms.BorderStyle.None;
            this.gradientLabel1.BorderSides = ((System.Windows.Forms.Border3DSide)((((System.Windows.Forms.Border3DSide.Left | System.Windows.Forms.Border3DSide.Top) 
            | System.Windows.Forms.Border3DSide.Right) 
            | System.Windows.Forms.Border3DSide.Bottom)));
            this.gradientLabel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gradientLabel1.Font = new System.Drawing.Font("Courier New", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gradientLabel1.Location = new System.Drawing.Point(-1, 26);
            this.gradientLabel1.Name = "gradientLabel1";
            this.gradientLabel1.Size = new System.Drawing.Size(594, 24);
            this.gradientLabel1.TabIndex = 9;
            this.gradientLabel1.Text = "gradientLabel1";
            this.gradientLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.gradientLabel1.Click += new System.EventHandler(this.gradientLabel1_Click);
            // 
            // iRacingLauncher
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(48)))));
            this.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(158)))), ((int)(((byte)(218)))));
            this.CaptionAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.CaptionBarColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(38)))));
            this.CaptionBarHeight = 23;
            this.CaptionButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(158)))), ((int)(((byte)(218)))));
            this.CaptionFont = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CaptionForeColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(593, 372);
            this.Controls.Add(this.gradientLabel1);
            this.Controls.Add(this.btnDrive);
            this.Controls.Add(this.btnSpectate);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.carousel1);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MetroColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(35)))), ((int)(((byte)(38)))));
            this.MinimizeBox = false;
            this.Name = "Form2";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Join Session";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Form2_Load);
            ((System.ComponentModel.ISupportInitialize)(this.carouselItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.carouselItem2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label2;
        private Syncfusion.Windows.Forms.Tools.Carousel carousel1;
        private Syncfusion.Windows.Forms.Tools.CarouselItem carouselItem1;
        private Syncfusion.Windows.Forms.Tools.CarouselItem carouselItem2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSpectate;
        private System.Windows.Forms.Button btnDrive;
        private Syncfusion.Windows.Forms.Tools.GradientLabel gradientLabel1;
        private System.Windows.Forms.Label label1;
    }
}
