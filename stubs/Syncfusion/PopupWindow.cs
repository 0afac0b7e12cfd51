// Part of the stand-ins for Syncfusion Essential Studio (not to be had here): the borderless,
// top-most window without a taskbar entry that PopupControlContainer and SplashPanel show themselves in.
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
    internal class PopupWindow : Form
    {
        public PopupWindow()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        // Shows the control at its own size, top-left at the given screen point.
        public void ShowControl(Control control, System.Drawing.Point screenPoint)
        {
            if (control.Parent != this)
            {
                Controls.Add(control);
            }
            control.Location = System.Drawing.Point.Empty;
            ClientSize = control.Size;
            Location = screenPoint;
            control.Visible = true;
            if (!Visible)
            {
                Show();
            }
            BringToFront();
        }
    }
}
