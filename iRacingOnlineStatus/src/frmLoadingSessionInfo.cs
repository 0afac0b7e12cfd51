using System;
using System.Drawing;
using System.Windows.Forms;

namespace iRacingOnlineStatus
{
    public partial class frmLoadingSessionInfo : Form
    {
        public frmLoadingSessionInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// error turns the text red and busy shows and spins the circle; Update repaints now
        /// because callers keep the UI thread busy right after
        /// </summary>
        public void setInfo(string text, bool error, bool busy)
        {
            lblInfo.Text = text;
            lblInfo.ForeColor = error ? Color.Red : Color.FromArgb(224, 224, 224);
            loadingCircle1.Visible = busy;
            loadingCircle1.Active = busy;
            if (Visible)
            {
                Update();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            //the window has no border of its own
            using (Pen pen = new Pen(Color.FromArgb(17, 158, 218)))
            {
                // width and height minus 1 keep the right and bottom edges inside the client area
                e.Graphics.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            }
        }
    }
}
