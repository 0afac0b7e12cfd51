using System;
using System.Drawing;
using System.Windows.Forms;

namespace iRacingOnlineStatus.CustomList
{
    /// <summary>
    /// Vertical scroll bar. The Value setter does not clamp, but all mouse input goes through
    /// setClamped.
    /// </summary>
    public class CustomScrollBar : UserControl
    {
        public delegate void ValueChanged(CustomScrollBar sender, int value);
        /// <summary>
        /// Raised only when Value actually changes, including when code sets it.
        /// </summary>
        public event ValueChanged onValueChanged;

        private int _Min = 0;
        private int _Max = 100;
        private int _Value = 0;

        //Drag state
        private bool dragging = false;
        private int grabOffset = 0;

        private Color trackColor = Color.FromArgb(64, 64, 64);
        private Color thumbColor = Color.FromArgb(17, 158, 218);

        public CustomScrollBar()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public int Min
        {
            get { return _Min; }
            set
            {
                if (_Min != value)
                {
                    _Min = value;
                    Invalidate();
                }
            }
        }

        public int Max
        {
            get { return _Max; }
            set
            {
                if (_Max != value)
                {
                    _Max = value;
                    Invalidate();
                }
            }
        }

        public int Value
        {
            get { return _Value; }
            set
            {
                if (_Value != value)
                {
                    _Value = value;
                    Invalidate();

                    if (onValueChanged != null)
                    {
                        onValueChanged(this, _Value);
                    }
                }
            }
        }

        /// <summary>
        /// If Max is below Min, the range counts as 0 and the thumb fills the track.
        /// </summary>
        private int range()
        {
            return Math.Max(0, _Max - _Min);
        }

        //The thumb shrinks as there is more to scroll (the value is in pixels)
        private Rectangle thumbRect()
        {
            int h = ClientSize.Height;
            // Example: h=200 and range=600 give 200*200/800 = 50 px. The thumb is at least 20 px
            // unless the control is shorter, and it equals h when the range is 0.
            int thumb = Math.Max(Math.Min(20, h), h * h / Math.Max(1, h + range()));
            int free = h - thumb;
            // The long cast keeps free*offset from overflowing. Value is clamped here only for
            // drawing. Example: free=150, Value-Min=300, range=600 gives top=75.
            int top = range() == 0 ? 0 : (int)((long)free * (Math.Min(Math.Max(_Value, _Min), _Max) - _Min) / range());

            return new Rectangle(0, top, ClientSize.Width, thumb);
        }

        private void setClamped(int v)
        {
            Value = Math.Max(_Min, Math.Min(_Max, v));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            using (Brush track = new SolidBrush(trackColor))
            using (Brush thumb = new SolidBrush(dragging ? ControlPaint.Light(thumbColor) : thumbColor))
            {
                e.Graphics.FillRectangle(track, ClientRectangle);
                Rectangle t = thumbRect();
                // The 1 px inset leaves track visible around the thumb. Max(1, ...) keeps the size
                // positive on tiny controls.
                e.Graphics.FillRectangle(thumb, new Rectangle(t.X + 1, t.Y + 1, Math.Max(1, t.Width - 2), Math.Max(1, t.Height - 2)));
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            Rectangle t = thumbRect();

            if (t.Contains(e.Location))
            {
                //Lets grab the thumb
                dragging = true;
                // Keeps the grabbed point under the cursor so the thumb does not jump.
                grabOffset = e.Y - t.Top;
                // Capture keeps MouseMove and MouseUp coming after the pointer leaves the control.
                Capture = true;
                Invalidate();
            }
            else if (e.Y < t.Top)
            {
                // A click beside the thumb pages by the control's height, since the value is in
                // pixels.
                setClamped(_Value - ClientSize.Height);
            }
            else
            {
                setClamped(_Value + ClientSize.Height);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (dragging)
            {
                int free = ClientSize.Height - thumbRect().Height;

                // When free is 0 the thumb fills the track, so dragging does nothing and no
                // division by zero occurs.
                if (free > 0)
                {
                    // Reverses thumbRect's top. Example: free=150, range=600, thumb top at 75
                    // gives Value = Min+300.
                    setClamped(_Min + (int)((long)(e.Y - grabOffset) * range() / free));
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            if (dragging)
            {
                dragging = false;
                Capture = false;
                Invalidate();
            }
        }
    }
}
