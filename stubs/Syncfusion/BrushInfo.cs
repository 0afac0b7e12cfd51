// Stand-in for Syncfusion Essential Studio's BrushInfo and GradientStyle (not to be had here):
// a solid colour or a two-colour linear gradient that fills a rectangle.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Syncfusion.Drawing
{
    public enum GradientStyle
    {
        None,
        BackwardDiagonal
    }

    public class BrushInfo
    {
        private readonly GradientStyle style;
        private readonly Color color1;
        private readonly Color color2;

        public BrushInfo(Color color)
        {
            style = GradientStyle.None;
            color1 = color;
            color2 = color;
        }

        public BrushInfo(GradientStyle style, Color color1, Color color2)
        {
            this.style = style;
            this.color1 = color1;
            this.color2 = color2;
        }

        //The colour that controls on top of it take as their back colour
        internal Color BackColor
        {
            get { return color1; }
        }

        internal void Fill(Graphics g, Rectangle rect)
        {
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }
            if (style == GradientStyle.BackwardDiagonal)
            {
                using (Brush brush = new LinearGradientBrush(rect, color1, color2, LinearGradientMode.BackwardDiagonal))
                {
                    g.FillRectangle(brush, rect);
                }
            }
            else
            {
                using (Brush brush = new SolidBrush(color1))
                {
                    g.FillRectangle(brush, rect);
                }
            }
        }
    }
}
