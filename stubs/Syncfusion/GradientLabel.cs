// Stand-in for Syncfusion Essential Studio's GradientLabel (not to be had here): a Label whose
// background is painted with a BrushInfo.
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    public class GradientLabel : Label
    {
        private BrushInfo backgroundColor;

        public BrushInfo BackgroundColor
        {
            get { return backgroundColor; }
            set
            {
                backgroundColor = value;
                Invalidate();
            }
        }

        public Size BeforeTouchSize { get; set; }

        public BorderStyle BorderAppearance { get; set; }

        public Border3DSide BorderSides { get; set; }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (backgroundColor != null)
            {
                backgroundColor.Fill(e.Graphics, ClientRectangle);
            }
        }
    }
}
