// Stand-in for the LoadingCircle control (MRG.Controls.UI, not to be had here): spokes round the
// centre between two radii; while Active a timer turns them, the spokes behind the lead one fading.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MRG.Controls.UI
{
    public class LoadingCircle : Control
    {
        public enum StylePresets
        {
            MacOSX
        }

        private readonly Timer timer = new Timer();
        private Color color = Color.DarkGray;
        private int innerCircleRadius = 5;
        private int outerCircleRadius = 11;
        private int numberSpoke = 12;
        private int spokeThickness = 2;
        private int leadSpoke;
        private StylePresets stylePreset;

        public LoadingCircle()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            timer.Interval = 100;
            timer.Tick += Timer_Tick;
        }

        public bool Active
        {
            get { return timer.Enabled; }
            set
            {
                timer.Enabled = value;
                Invalidate();
            }
        }

        public Color Color
        {
            get { return color; }
            set
            {
                color = value;
                Invalidate();
            }
        }

        public int InnerCircleRadius
        {
            get { return innerCircleRadius; }
            set
            {
                innerCircleRadius = value;
                Invalidate();
            }
        }

        public int OuterCircleRadius
        {
            get { return outerCircleRadius; }
            set
            {
                outerCircleRadius = value;
                Invalidate();
            }
        }

        public int NumberSpoke
        {
            get { return numberSpoke; }
            set
            {
                numberSpoke = Math.Max(1, value);
                leadSpoke %= numberSpoke;
                Invalidate();
            }
        }

        public int SpokeThickness
        {
            get { return spokeThickness; }
            set
            {
                spokeThickness = Math.Max(1, value);
                Invalidate();
            }
        }

        // Milliseconds between two steps of the turn.
        public int RotationSpeed
        {
            get { return timer.Interval; }
            set { timer.Interval = Math.Max(1, value); }
        }

        // Setting it sets that preset's spokes and radii; setters called after it win.
        public StylePresets StylePreset
        {
            get { return stylePreset; }
            set
            {
                stylePreset = value;
                NumberSpoke = 12;
                SpokeThickness = 2;
                InnerCircleRadius = 5;
                OuterCircleRadius = 11;
                RotationSpeed = 100;
            }
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            leadSpoke = (leadSpoke + 1) % numberSpoke;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            PointF centre = new PointF(ClientSize.Width / 2f, ClientSize.Height / 2f);
            for (int i = 0; i < numberSpoke; i++)
            {
                // 0 for the lead spoke, growing for the spokes behind it.
                int behind = (leadSpoke - i + numberSpoke) % numberSpoke;
                int alpha = 255 - behind * 200 / numberSpoke;
                double angle = 2 * Math.PI * i / numberSpoke;
                float cos = (float)Math.Cos(angle);
                float sin = (float)Math.Sin(angle);
                PointF inner = new PointF(centre.X + innerCircleRadius * cos, centre.Y + innerCircleRadius * sin);
                PointF outer = new PointF(centre.X + outerCircleRadius * cos, centre.Y + outerCircleRadius * sin);
                using (Pen pen = new Pen(Color.FromArgb(alpha * color.A / 255, color), spokeThickness))
                {
                    pen.StartCap = LineCap.Round;
                    pen.EndCap = LineCap.Round;
                    g.DrawLine(pen, inner, outer);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
