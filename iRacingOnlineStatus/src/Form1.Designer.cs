using iRacingOnlineStatus.iRacing;

namespace iRacingOnlineStatus
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel LoginPanel;
        private System.Windows.Forms.Panel FriendsPanel;
        private System.Windows.Forms.TextBox pass;
        private System.Windows.Forms.TextBox user;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private iRacingOnlineStatus.ListControl.ListView listView1;
        private System.Windows.Forms.Label label2;
        public iRacingWebWrapper client;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private MRG.Controls.UI.LoadingCircle loadingCircle1;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.ToolTip toolDrive;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Timer tmrSessionReg;
        private ButtonPanel buttonPanel1;
        private niceButton btnDrive;
        private System.Windows.Forms.Panel panel2;
        private niceButton button1;
        private Syncfusion.Windows.Forms.Tools.SplashPanel splashPanel1;
        private ButtonPanel buttonPanel2;
        private System.Windows.Forms.Panel panel3;
        private CustomList.CustomButton customButton1;
        public System.ComponentModel.ComponentResourceManager resources;
        private CustomList.CustomButton customButton2;
        private niceButton niceButton2;
        private niceButton updateButton;
        private System.Windows.Forms.ImageList imageList1;
        private niceButton btnSessionResult;
        private System.Windows.Forms.ToolTip toolTip2;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.LoginPanel = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.customButton2 = new CustomList.CustomButton();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.loadingCircle1 = new MRG.Controls.UI.LoadingCircle();
            this.label2 = new System.Windows.Forms.Label();
            this.pass = new System.Windows.Forms.TextBox();
            this.user = new System.Windows.Forms.TextBox();
            this.FriendsPanel = new System.Windows.Forms.Panel();
            this.listView1 = new iRacingOnlineStatus.ListControl.ListView();
            this.splashPanel1 = new Syncfusion.Windows.Forms.Tools.SplashPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.buttonPanel2 = new ButtonPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.buttonPanel1 = new ButtonPanel();
            this.btnSessionResult = new niceButton();
            this.niceButton2 = new niceButton();
            this.updateButton = new niceButton();
            this.btnDrive = new niceButton();
            this.button1 = new niceButton();
            this.toolDrive = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tmrSessionReg = new System.Windows.Forms.Timer(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.customButton1 = new CustomList.CustomButton();
            this.client = new iRacingWebWrapper(this.components);
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.LoginPanel.SuspendLayout();
            this.FriendsPanel.SuspendLayout();
            this.splashPanel1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // LoginPanel
            // 
            this.LoginPanel.BackColor = System.Drawing.Color.FromArgb(45, 45, 48);
            this.LoginPanel.Controls.Add(this.label4);
            this.LoginPanel.Controls.Add(this.customButton2);
            this.LoginPanel.Controls.Add(this.checkBox1);
            this.LoginPanel.Controls.Add(this.label3);
            this.LoginPanel.Controls.Add(this.loadingCircle1);
            this.LoginPanel.Controls.Add(this.label2);
            this.LoginPanel.Controls.Add(this.pass);
            this.LoginPanel.Controls.Add(this.user);
            this.LoginPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LoginPanel.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.LoginPanel.Location = new System.Drawing.Point(0, 33);
            this.LoginPanel.Name = "LoginPanel";
            this.LoginPanel.Size = new System.Drawing.Size(217, 612);
            this.LoginPanel.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(0, 177);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(217, 23);
            this.label4.TabIndex = 0;
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // customButton2
            // 
            this.customButton2.Hover.BorderBright = System.Drawing.Color.FromArgb(95, 95, 97);
            this.customButton2.Hover.BorderDark = System.Drawing.Color.FromArgb(25, 25, 27);
            this.customButton2.Hover.GradientEnd = System.Drawing.Color.FromArgb(65, 65, 65);
            this.customButton2.Hover.GradientStart = System.Drawing.Color.FromArgb(75, 75, 75);
            this.customButton2.Location = new System.Drawing.Point(151, 143);
            this.customButton2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.customButton2.Name = "customButton2";
            this.customButton2.Normal.BorderBright = System.Drawing.Color.FromArgb(95, 95, 97);
            this.customButton2.Normal.BorderDark = System.Drawing.Color.FromArgb(25, 25, 27);
            this.customButton2.Normal.GradientEnd = System.Drawing.Color.FromArgb(55, 55, 55);
            this.customButton2.Normal.GradientStart = System.Drawing.Color.FromArgb(65, 65, 65);
            this.customButton2.Pressed.BorderBright = System.Drawing.Color.FromArgb(25, 25, 27);
            this.customButton2.Pressed.BorderDark = System.Drawing.Color.FromArgb(95, 95, 97);
            this.customButton2.Pressed.GradientEnd = System.Drawing.Color.FromArgb(45, 45, 45);
            this.customButton2.Pressed.GradientStart = System.Drawing.Color.FromArgb(35, 35, 35);
            this.customButton2.Size = new System.Drawing.Size(57, 20);
            this.customButton2.TabIndex = 8;
            this.customButton2.Text = "Login";
            this.customButton2.Load += new System.EventHandler(this.customButton2_Load);
            this.customButton2.Click += new System.EventHandler(this.customButton2_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(12, 143);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(77, 17);
            this.checkBox1.TabIndex = 7;
            this.checkBox1.Text = "Remember";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(0, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(217, 23);
            this.label3.TabIndex = 6;
            this.label3.Text = "Please Wait...";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // loadingCircle1
            // 
            this.loadingCircle1.Active = false;
            this.loadingCircle1.Color = System.Drawing.Color.DeepSkyBlue;
            this.loadingCircle1.InnerCircleRadius = 5;
            this.loadingCircle1.Location = new System.Drawing.Point(43, 42);
            this.loadingCircle1.Name = "loadingCircle1";
            this.loadingCircle1.NumberSpoke = 12;
            this.loadingCircle1.OuterCircleRadius = 11;
            this.loadingCircle1.RotationSpeed = 100;
            this.loadingCircle1.Size = new System.Drawing.Size(133, 85);
            this.loadingCircle1.SpokeThickness = 2;
            this.loadingCircle1.StylePreset = MRG.Controls.UI.LoadingCircle.StylePresets.MacOSX;
            this.loadingCircle1.TabIndex = 5;
            this.loadingCircle1.Text = "loadingCircle1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Courier New", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(71, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 23);
            this.label2.TabIndex = 4;
            this.label2.Text = "LOGIN";
            // 
            // pass
            // 
            this.pass.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.pass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pass.ForeColor = System.Drawing.Color.White;
            this.pass.Location = new System.Drawing.Point(12, 117);
            this.pass.Name = "pass";
            this.pass.PasswordChar = '*';
            this.pass.Size = new System.Drawing.Size(196, 20);
            this.pass.TabIndex = 1;
            // 
            // user
            // 
            this.user.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.user.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.user.ForeColor = System.Drawing.Color.White;
            this.user.Location = new System.Drawing.Point(12, 81);
            this.user.Name = "user";
            this.user.Size = new System.Drawing.Size(196, 20);
            this.user.TabIndex = 0;
            // 
            // FriendsPanel
            // 
            this.FriendsPanel.BackColor = System.Drawing.Color.FromArgb(45, 45, 48);
            this.FriendsPanel.Controls.Add(this.listView1);
            this.FriendsPanel.Controls.Add(this.splashPanel1);
            this.FriendsPanel.Controls.Add(this.panel2);
            this.FriendsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FriendsPanel.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.FriendsPanel.Location = new System.Drawing.Point(0, 33);
            this.FriendsPanel.Name = "FriendsPanel";
            this.FriendsPanel.Size = new System.Drawing.Size(217, 612);
            this.FriendsPanel.TabIndex = 1;
            // 
            // listView1
            // 
            this.listView1.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.ImeMode = System.Windows.Forms.ImeMode.On;
            this.listView1.Location = new System.Drawing.Point(0, 1);
            this.listView1.Margin = new System.Windows.Forms.Padding(4);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(217, 611);
            this.listView1.TabIndex = 1;
            this.listView1.Load += new System.EventHandler(this.listView1_Load);
            // 
            // splashPanel1
            // 
            this.splashPanel1.AnimationDirection = Syncfusion.Windows.Forms.Tools.AnimationDirection.Default;
            this.splashPanel1.AnimationSpeed = 50;
            this.splashPanel1.BackgroundColor = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.BackwardDiagonal, System.Drawing.Color.FromArgb(35, 35, 35), System.Drawing.Color.FromArgb(45, 45, 45));
            this.splashPanel1.BeforeTouchSize = new System.Drawing.Size(221, 51);
            this.splashPanel1.BorderType = Syncfusion.Windows.Forms.Tools.SplashBorderType.FixedSingle;
            this.splashPanel1.Controls.Add(this.panel3);
            this.splashPanel1.Controls.Add(this.buttonPanel2);
            this.splashPanel1.DesktopAlignment = Syncfusion.Windows.Forms.Tools.SplashAlignment.SystemTray;
            this.splashPanel1.DiscreetLocation = new System.Drawing.Point(0, 0);
            this.splashPanel1.Location = new System.Drawing.Point(0, 95);
            this.splashPanel1.MarqueeDirection = Syncfusion.Windows.Forms.Tools.SplashPanelMarqueeDirection.RightToLeft;
            this.splashPanel1.MarqueePosition = Syncfusion.Windows.Forms.Tools.MarqueePosition.BottomLeft;
            this.splashPanel1.Name = "splashPanel1";
            this.splashPanel1.Size = new System.Drawing.Size(221, 51);
            this.splashPanel1.TabIndex = 7;
            this.splashPanel1.Text = "splashPanel1";
            this.splashPanel1.Visible = false;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(17, 158, 218);
            this.panel3.Location = new System.Drawing.Point(6, 22);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(213, 1);
            this.panel3.TabIndex = 2;
            // 
            // buttonPanel2
            // 
            this.buttonPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonPanel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPanel2.Location = new System.Drawing.Point(0, 0);
            this.buttonPanel2.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.buttonPanel2.Name = "buttonPanel2";
            this.buttonPanel2.Size = new System.Drawing.Size(221, 51);
            this.buttonPanel2.TabIndex = 0;
            this.buttonPanel2.Load += new System.EventHandler(this.buttonPanel2_Load);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(17, 158, 218);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(217, 1);
            this.panel2.TabIndex = 2;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 30000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.FromArgb(35, 35, 38);
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 645);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(217, 22);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.buttonPanel1);
            this.panel7.Controls.Add(this.btnSessionResult);
            this.panel7.Controls.Add(this.niceButton2);
            this.panel7.Controls.Add(this.updateButton);
            this.panel7.Controls.Add(this.btnDrive);
            this.panel7.Controls.Add(this.button1);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(217, 33);
            this.panel7.TabIndex = 7;
            // 
            // buttonPanel1
            // 
            this.buttonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonPanel1.Location = new System.Drawing.Point(96, 0);
            this.buttonPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.buttonPanel1.Name = "buttonPanel1";
            this.buttonPanel1.Size = new System.Drawing.Size(57, 33);
            this.buttonPanel1.TabIndex = 2;
            this.buttonPanel1.Click += new System.EventHandler(this.buttonPanel1_Click);
            // 
            // btnSessionResult
            // 
            this.btnSessionResult.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSessionResult.Enabled = false;
            this.btnSessionResult.Icon = iRacingOnlineStatus.Properties.Resources.information_icon_hi;
            this.btnSessionResult.Location = new System.Drawing.Point(64, 0);
            this.btnSessionResult.Margin = new System.Windows.Forms.Padding(4);
            this.btnSessionResult.Name = "btnSessionResult";
            this.btnSessionResult.Size = new System.Drawing.Size(32, 33);
            this.btnSessionResult.TabIndex = 7;
            this.btnSessionResult.Load += new System.EventHandler(this.btnSessionResult_Load);
            this.btnSessionResult.Click += new System.EventHandler(this.btnSessionResult_Click);
            // 
            // niceButton2
            // 
            this.niceButton2.Dock = System.Windows.Forms.DockStyle.Right;
            this.niceButton2.Enabled = false;
            this.niceButton2.Icon = ((System.Drawing.Image)(resources.GetObject("niceButton2.Icon")));
            this.niceButton2.Location = new System.Drawing.Point(153, 0);
            this.niceButton2.Margin = new System.Windows.Forms.Padding(4);
            this.niceButton2.Name = "niceButton2";
            this.niceButton2.Size = new System.Drawing.Size(32, 33);
            this.niceButton2.TabIndex = 6;
            this.toolTip1.SetToolTip(this.niceButton2, "Refresh friends list");
            this.niceButton2.Click += new System.EventHandler(this.niceButton2_Click);
            // 
            // updateButton
            // 
            this.updateButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.updateButton.Icon = iRacingOnlineStatus.Properties.Resources.tick;
            this.updateButton.Location = new System.Drawing.Point(32, 0);
            this.updateButton.Margin = new System.Windows.Forms.Padding(4);
            this.updateButton.Name = "updateButton";
            this.updateButton.Size = new System.Drawing.Size(32, 33);
            this.updateButton.TabIndex = 5;
            this.updateButton.Load += new System.EventHandler(this.updateButton_Load);
            this.updateButton.Click += new System.EventHandler(this.updateButton_Click);
            // 
            // btnDrive
            // 
            this.btnDrive.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnDrive.Enabled = false;
            this.btnDrive.Icon = ((System.Drawing.Image)(resources.GetObject("btnDrive.Icon")));
            this.btnDrive.ImageList = this.imageList1;
            this.btnDrive.Location = new System.Drawing.Point(0, 0);
            this.btnDrive.Margin = new System.Windows.Forms.Padding(4);
            this.btnDrive.Name = "btnDrive";
            this.btnDrive.Size = new System.Drawing.Size(32, 33);
            this.btnDrive.TabIndex = 3;
            this.btnDrive.Load += new System.EventHandler(this.btnDrive_Load);
            this.btnDrive.Click += new System.EventHandler(this.btnDrive_Click_1);
            // 
            // button1
            // 
            this.button1.Dock = System.Windows.Forms.DockStyle.Right;
            this.button1.Icon = ((System.Drawing.Image)(resources.GetObject("button1.Icon")));
            this.button1.Location = new System.Drawing.Point(185, 0);
            this.button1.Margin = new System.Windows.Forms.Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(32, 33);
            this.button1.TabIndex = 4;
            this.toolTip1.SetToolTip(this.button1, "Notifications and settings.");
            this.button1.Load += new System.EventHandler(this.button1_Load);
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // toolDrive
            // 
            this.toolDrive.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.toolDrive.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.toolDrive.IsBalloon = true;
            this.toolDrive.ShowAlways = true;
            this.toolDrive.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolDrive.ToolTipTitle = "Session";
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ShowAlways = true;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip1.ToolTipTitle = "Options";
            // 
            // tmrSessionReg
            // 
            this.tmrSessionReg.Enabled = true;
            this.tmrSessionReg.Interval = 20000;
            this.tmrSessionReg.Tick += new System.EventHandler(this.tmrSessionReg_Tick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "button-red.png");
            this.imageList1.Images.SetKeyName(1, "128px-Green_sphere.svg.png");
            this.imageList1.Images.SetKeyName(2, "driving.png");
            this.imageList1.Images.SetKeyName(3, "wheel.jpg");
            this.imageList1.Images.SetKeyName(4, "images.jpg");
            this.imageList1.Images.SetKeyName(5, "car-wheel-icons-53414.png");
            this.imageList1.Images.SetKeyName(6, "037538-blue-jelly-icon-transport-travel-wheel.png");
            this.imageList1.Images.SetKeyName(7, "130px-Info_icon_002.svg.png");
            this.imageList1.Images.SetKeyName(8, "steering-wheel-xxl_yellow.png");
            this.imageList1.Images.SetKeyName(9, "steering-wheel-xxl.png");
            this.imageList1.Images.SetKeyName(10, "steering-wheel-icon-61426.png");
            // 
            // customButton1
            // 
            this.customButton1.Hover.BorderBright = System.Drawing.Color.FromArgb(95, 95, 97);
            this.customButton1.Hover.BorderDark = System.Drawing.Color.FromArgb(25, 25, 27);
            this.customButton1.Hover.GradientEnd = System.Drawing.Color.FromArgb(65, 65, 65);
            this.customButton1.Hover.GradientStart = System.Drawing.Color.FromArgb(75, 75, 75);
            this.customButton1.Location = new System.Drawing.Point(0, 0);
            this.customButton1.Margin = new System.Windows.Forms.Padding(4);
            this.customButton1.Name = "customButton1";
            this.customButton1.Normal.BorderBright = System.Drawing.Color.Empty;
            this.customButton1.Normal.BorderDark = System.Drawing.Color.Empty;
            this.customButton1.Normal.GradientEnd = System.Drawing.Color.Empty;
            this.customButton1.Normal.GradientStart = System.Drawing.Color.Empty;
            this.customButton1.Pressed.BorderBright = System.Drawing.Color.FromArgb(25, 25, 27);
            this.customButton1.Pressed.BorderDark = System.Drawing.Color.FromArgb(95, 95, 97);
            this.customButton1.Pressed.GradientEnd = System.Drawing.Color.FromArgb(45, 45, 45);
            this.customButton1.Pressed.GradientStart = System.Drawing.Color.FromArgb(35, 35, 35);
            this.customButton1.Size = new System.Drawing.Size(112, 33);
            this.customButton1.TabIndex = 0;
            this.customButton1.Text = null;
            // 
            // client
            // 
            this.client.onLoginFailed += new iRacingWebWrapper.LoginFailedEventHandler(this.client_onLoginFailed);
            this.client.onLoginSucsess += new iRacingWebWrapper.LoginSucsessEventHandler(this.client_onLoginSucsess);
            this.client.onFriendListReceived += new iRacingWebWrapper.FriendListReceived(this.client_onFriendListReceived);
            this.client.onRegisteredSessionUpdate += new iRacingWebWrapper.RegisteredSessionUpdate(this.client_onRegisteredSessionUpdate);
            this.client.onIracingStatus += new iRacingWebWrapper.IracingStatus(this.Client_onIracingStatus);
            // 
            // toolTip2
            // 
            this.toolTip2.IsBalloon = true;
            this.toolTip2.ShowAlways = true;
            this.toolTip2.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip2.ToolTipTitle = "Session Result";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(45, 45, 48);
            this.BorderColor = System.Drawing.Color.FromArgb(17, 158, 218);
            this.CaptionAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.CaptionBarColor = System.Drawing.Color.FromArgb(35, 35, 38);
            this.CaptionBarHeight = 23;
            this.CaptionButtonColor = System.Drawing.Color.FromArgb(17, 158, 218);
            this.CaptionFont = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CaptionForeColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(217, 667);
            this.Controls.Add(this.LoginPanel);
            this.Controls.Add(this.FriendsPanel);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panel7);
            this.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(229, 49991);
            this.MetroColor = System.Drawing.Color.FromArgb(35, 35, 38);
            this.MinimumSize = new System.Drawing.Size(229, 58);
            this.Name = "Form1";
            this.ShowIcon = false;
            this.ShowMaximizeBox = false;
            this.Text = "iRacing Friends (ver: 0.0.2a)";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown_1);
            this.LocationChanged += new System.EventHandler(this.Form1_LocationChanged);
            this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
            this.LoginPanel.ResumeLayout(false);
            this.LoginPanel.PerformLayout();
            this.FriendsPanel.ResumeLayout(false);
            this.splashPanel1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
