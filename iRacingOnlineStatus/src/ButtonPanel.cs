using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace iRacingOnlineStatus
{
    /// <summary>
    /// Paints only its Text, with no background of its own. Nothing is drawn when Text is null or
    /// empty.
    /// </summary>
    public class ButtonPanel : UserControl
    {
        private StringAlignment _AlignText = StringAlignment.Center;
        private bool _overRideAlignTop = false;

        public ButtonPanel()
        {
            ForeColor = Color.FromArgb(224, 224, 224);
            // DoubleBuffered stops flicker. ResizeRedraw repaints on every resize so the aligned
            // text follows the new size.
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        /// <summary>
        /// UserControl hides Text from the designer by default. These attributes show it and save
        /// it again.
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                // Repaint so the new text shows at once.
                Invalidate();
            }
        }

        [DefaultValue(StringAlignment.Center)]
        public StringAlignment AlignText
        {
            get { return _AlignText; }
            set
            {
                _AlignText = value;
                Invalidate();
            }
        }

        //Draw the text from the top instead of the middle
        [DefaultValue(false)]
        public bool overRideAlignTop
        {
            get { return _overRideAlignTop; }
            set
            {
                _overRideAlignTop = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (string.IsNullOrEmpty(Text))
            {
                return;
            }

            using (StringFormat sf = new StringFormat())
            using (Brush br = new SolidBrush(ForeColor))
            {
                sf.Alignment = _AlignText;
                // Near draws from the top edge instead of the vertical middle.
                sf.LineAlignment = _overRideAlignTop ? StringAlignment.Near : StringAlignment.Center;
                // Text that does not fit ends in "..." instead of being clipped.
                sf.Trimming = StringTrimming.EllipsisCharacter;

                e.Graphics.DrawString(Text, Font, br, ClientRectangle, sf);
            }
        }
    }
}
