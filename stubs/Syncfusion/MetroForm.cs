// Stand-in for Syncfusion Essential Studio's MetroForm (not to be had here): a plain Form that keeps
// the caption settings the designer gives it; the window keeps the system's own title bar.
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
    public class MetroForm : Form
    {
        public Color BorderColor { get; set; }

        public HorizontalAlignment CaptionAlign { get; set; }

        public Color CaptionBarColor { get; set; }

        public int CaptionBarHeight { get; set; }

        public Color CaptionButtonColor { get; set; }

        public Font CaptionFont { get; set; }

        public Color CaptionForeColor { get; set; }

        public Color MetroColor { get; set; }

        public bool ShowMaximizeBox
        {
            get { return MaximizeBox; }
            set { MaximizeBox = value; }
        }
    }
}
