// Stand-in for Syncfusion Essential Studio's PopupControlContainer (not to be had here): a Panel that
// stays hidden where the designer put it; ShowPopup moves it into a borderless top-most window at a
// screen point, HidePopup hides that window.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
    public class PopupControlContainer : Panel
    {
        private PopupWindow window;

        public PopupControlContainer()
        {
            Visible = false;
        }

        public event CancelEventHandler BeforePopup;

        public Control ParentControl { get; set; }

        public bool CloseOnTab { get; set; }

        public void ShowPopup(Point screenPoint)
        {
            CancelEventArgs e = new CancelEventArgs();
            if (BeforePopup != null)
            {
                BeforePopup(this, e);
            }
            if (e.Cancel)
            {
                return;
            }
            if (window == null || window.IsDisposed)
            {
                window = new PopupWindow();
                Form owner = ParentControl != null ? ParentControl.FindForm() : null;
                if (owner != null)
                {
                    window.Owner = owner;
                }
            }
            window.ShowControl(this, screenPoint);
        }

        public void HidePopup()
        {
            if (window != null && !window.IsDisposed)
            {
                window.Hide();
            }
        }

        protected override void Dispose(bool disposing)
        {
            PopupWindow w = window;
            window = null;
            base.Dispose(disposing);
            if (disposing && w != null)
            {
                w.Dispose();
            }
        }
    }
}
