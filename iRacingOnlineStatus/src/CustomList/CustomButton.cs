using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace iRacingOnlineStatus.CustomList
{
    /// <summary>
    /// Lets the designer expand each look into its four colours.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ButtonLook
    {
        public Color BorderBright { get; set; }
        public Color BorderDark { get; set; }
        public Color GradientStart { get; set; }
        public Color GradientEnd { get; set; }
    }

    /// <summary>
    /// Owner-drawn button with Normal, Hover and Pressed looks, switched by mouse state.
    /// </summary>
    public class CustomButton : UserControl
    {
        private readonly ButtonLook _Normal = new ButtonLook();
        private readonly ButtonLook _Hover = new ButtonLook();
        private readonly ButtonLook _Pressed = new ButtonLook();
        private ButtonLook current;

        public CustomButton()
        {
            current = _Normal;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        /// <summary>
        /// There is no setter, so the designer writes the colours into the existing object, e.g.
        /// customButton2.Normal.BorderBright = ...
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ButtonLook Normal
        {
            get { return _Normal; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ButtonLook Hover
        {
            get { return _Hover; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ButtonLook Pressed
        {
            get { return _Pressed; }
        }

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Repaints only on a real change, so repeated mouse events with the same look cost
        /// nothing.
        /// </summary>
        private void setLook(ButtonLook look)
        {
            if (current != look)
            {
                current = look;
                Invalidate();
            }
        }

        //Empty colours fall back to the Normal look, then to the default dark look
        private Color pick(Color c, Color normal, Color fallback)
        {
            if (!c.IsEmpty)
            {
                return c;
            }

            // Example: Hover.GradientStart is Empty and Normal.GradientStart is (65,65,65), so
            // (65,65,65) is used. If both are Empty, the fallback is used.
            return normal.IsEmpty ? fallback : normal;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Rectangle r = ClientRectangle;

            // A gradient brush cannot be built from an empty rectangle, so a zero-sized button
            // paints nothing.
            if (r.Width <= 0 || r.Height <= 0)
            {
                return;
            }

            Color bright = pick(current.BorderBright, _Normal.BorderBright, Color.FromArgb(95, 95, 97));
            Color dark = pick(current.BorderDark, _Normal.BorderDark, Color.FromArgb(25, 25, 27));
            Color start = pick(current.GradientStart, _Normal.GradientStart, Color.FromArgb(65, 65, 65));
            Color end = pick(current.GradientEnd, _Normal.GradientEnd, Color.FromArgb(55, 55, 55));

            using (Brush br = new LinearGradientBrush(r, start, end, LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(br, r);
            }

            // Bright on top and left with dark on bottom and right looks raised. Swapping them, as
            // the Pressed looks in the designer do, looks sunk.
            ControlPaint.DrawBorder(e.Graphics, r,
                bright, 1, ButtonBorderStyle.Solid, // left
                bright, 1, ButtonBorderStyle.Solid, // top
                dark, 1, ButtonBorderStyle.Solid, // right
                dark, 1, ButtonBorderStyle.Solid); // bottom

            //Pressed text moves a pixel down
            if (current == _Pressed)
            {
                r.Offset(1, 1);
            }

            // A disabled button always uses grey text, whatever ForeColor is.
            TextRenderer.DrawText(e.Graphics, Text, Font, r, Enabled ? ForeColor : Color.Gray,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            setLook(_Hover);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            setLook(_Normal);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Only the left button shows the pressed look.
            if (e.Button == MouseButtons.Left)
            {
                setLook(_Pressed);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Releasing outside the button returns to Normal. Releasing inside returns to Hover.
            setLook(ClientRectangle.Contains(e.Location) ? _Hover : _Normal);
        }
    }
}
