// Stand-in for Syncfusion Essential Studio's SplashPanel (not to be had here): a Panel that ShowSplash
// shows as a toast in a borderless top-most window at the bottom-right corner of the owner's screen
// working area (where the system tray is) for five seconds. There is no sliding animation.
using System;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    public enum AnimationDirection
    {
        Default
    }

    public enum SplashBorderType
    {
        FixedSingle
    }

    public enum SplashAlignment
    {
        SystemTray
    }

    public enum SplashPanelMarqueeDirection
    {
        RightToLeft
    }

    public enum MarqueePosition
    {
        BottomLeft
    }

    public class SplashPanel : Panel
    {
        private const int ShowMilliseconds = 5000;

        private readonly Timer timer = new Timer();
        private PopupWindow window;
        private Form hookedOwner;
        private BrushInfo backgroundColor;

        public SplashPanel()
        {
            ShowAsTopMost = true;
            timer.Interval = ShowMilliseconds;
            timer.Tick += Timer_Tick;
        }

        /// <summary>
        /// In this stub AnimationDirection, AnimationSpeed and AnimationSteps are only stored and
        /// never read. The library's SplashPanel uses them to animate the panel as it opens.
        /// </summary>
        public AnimationDirection AnimationDirection { get; set; }

        public int AnimationSpeed { get; set; }

        public int AnimationSteps { get; set; }

        public BrushInfo BackgroundColor
        {
            get { return backgroundColor; }
            set
            {
                backgroundColor = value;
                BackColor = value.BackColor;
                Invalidate();
            }
        }

        public Size BeforeTouchSize { get; set; }

        public SplashBorderType BorderType { get; set; }

        public SplashAlignment DesktopAlignment { get; set; }

        public Point DiscreetLocation { get; set; }

        public SplashPanelMarqueeDirection MarqueeDirection { get; set; }

        public MarqueePosition MarqueePosition { get; set; }

        public bool ShowAsTopMost { get; set; }

        // The point is not used: the toast always goes to the system-tray corner.
        public void ShowSplash(Point location, Form owner)
        {
            if (owner != null && owner.InvokeRequired)
            {
                owner.BeginInvoke(new MethodInvoker(() => ShowSplash(location, owner)));
                return;
            }
            if (window == null || window.IsDisposed)
            {
                window = new PopupWindow();
            }
            if (owner != null && owner != hookedOwner)
            {
                hookedOwner = owner;
                owner.FormClosed += Owner_FormClosed;
            }
            window.TopMost = ShowAsTopMost;
            Rectangle area = owner != null ? Screen.FromControl(owner).WorkingArea : Screen.PrimaryScreen.WorkingArea;
            window.ShowControl(this, new Point(area.Right - Width, area.Bottom - Height));
            Invalidate(true);
            timer.Stop();
            timer.Start();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            timer.Stop();
            if (window != null && !window.IsDisposed)
            {
                window.Hide();
            }
            Visible = false;
        }

        private void Owner_FormClosed(object sender, FormClosedEventArgs e)
        {
            Timer_Tick(sender, e);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (backgroundColor != null)
            {
                backgroundColor.Fill(e.Graphics, ClientRectangle);
            }
        }

        protected override void Dispose(bool disposing)
        {
            PopupWindow w = window;
            window = null;
            base.Dispose(disposing);
            if (disposing)
            {
                timer.Dispose();
                if (w != null)
                {
                    w.Dispose();
                }
            }
        }
    }
}
