/*
 * Draws a flat button. A background fill shows flashing or hover, then one image is scaled to fit
 * inside a margin and centred, and it is greyed and faded when the button is disabled. The image
 * comes from ImageList at ImageIndex when that index is valid, otherwise from Icon. Flash(true)
 * starts a half-second timer that toggles the blue fill on each tick until Flash(false), and the
 * flash colour takes precedence over hover. Every setter and state change calls Invalidate, so
 * OnPaint always redraws from the current fields.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace iRacingOnlineStatus
{
    public class niceButton : UserControl
    {
        private Image _Icon;
        private ImageList _ImageList;
        /// <summary>
        /// -1, or any index outside the list, makes the button draw Icon.
        /// </summary>
        private int _ImageIndex = -1;
        /// <summary>
        /// Set by mouse enter and leave and cleared on every Enabled change, so after re-enabling,
        /// the hover fill returns only when the mouse enters again.
        /// </summary>
        private bool hover = false;
        private bool flashOn = false;
        private Timer flashTimer;

        //Space around the icon
        private const int margin = 4;

        private Color hoverColor = Color.FromArgb(70, 70, 74);
        private Color flashColor = Color.FromArgb(17, 158, 218);

        public niceButton()
        {
            // Double buffering avoids flicker on the repaint every 500 ms, and ResizeRedraw
            // repaints on resize because the image scale depends on the size.
            DoubleBuffered = true;
            ResizeRedraw = true;

            flashTimer = new Timer();
            // Each tick toggles the fill, so one full on-and-off blink takes one second.
            flashTimer.Interval = 500;
            flashTimer.Tick += flashTimer_Tick;
        }

        public Image Icon
        {
            get { return _Icon; }
            set
            {
                _Icon = value;
                Invalidate();
            }
        }

        [DefaultValue(null)]
        public ImageList ImageList
        {
            get { return _ImageList; }
            set
            {
                _ImageList = value;
                Invalidate();
            }
        }

        [DefaultValue(-1)]
        public int ImageIndex
        {
            get { return _ImageIndex; }
            set
            {
                _ImageIndex = value;
                Invalidate();
            }
        }

        //Blink the background while on
        public void Flash(bool on)
        {
            if (on)
            {
                // Calling Flash(true) while already flashing neither restarts the timer nor resets
                // the phase.
                if (!flashTimer.Enabled)
                {
                    flashOn = true;
                    flashTimer.Start();
                }
            }
            else
            {
                flashTimer.Stop();
                // Clearing flashOn together with stopping the timer makes the next paint show the
                // normal background whatever phase the timer stopped in.
                flashOn = false;
            }

            Invalidate();
        }

        private void flashTimer_Tick(object sender, EventArgs e)
        {
            flashOn = !flashOn;
            Invalidate();
        }

        //The ImageList image wins over Icon when it is set
        private Image currentImage()
        {
            // The range check means a stale or too large index falls back to Icon rather than
            // throwing.
            if (_ImageList != null && _ImageIndex >= 0 && _ImageIndex < _ImageList.Images.Count)
            {
                return _ImageList.Images[_ImageIndex];
            }

            return _Icon;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (flashOn)
            {
                using (Brush b = new SolidBrush(flashColor))
                {
                    e.Graphics.FillRectangle(b, ClientRectangle);
                }
            }
            else if (hover && Enabled)
            {
                using (Brush b = new SolidBrush(hoverColor))
                {
                    e.Graphics.FillRectangle(b, ClientRectangle);
                }
            }

            Image img = currentImage();

            // A zero width or height would give an infinite scale, so such images are skipped.
            if (img == null || img.Width <= 0 || img.Height <= 0)
            {
                return;
            }

            //Lets scale the image to fit and keep its aspect
            float scale = Math.Min((ClientSize.Width - margin * 2) / (float)img.Width, (ClientSize.Height - margin * 2) / (float)img.Height);

            // For example, a 60x40 client and a 32x32 image give min(52/32, 32/32) = 1, so the
            // image is drawn 32x32 at (14,4). Scale reaches zero or below once the client is no
            // wider or taller than 8 pixels, and then nothing is drawn.
            if (scale <= 0)
            {
                // The early return skips the dispose at the end of the method, so the ImageList
                // copy is released here.
                if (img != _Icon)
                {
                    img.Dispose();
                }
                return;
            }

            int w = (int)(img.Width * scale);
            int h = (int)(img.Height * scale);
            Rectangle dest = new Rectangle((ClientSize.Width - w) / 2, (ClientSize.Height - h) / 2, w, h);

            if (Enabled)
            {
                e.Graphics.DrawImage(img, dest);
            }
            else
            {
                //Greyed out and faded
                ColorMatrix cm = new ColorMatrix(new float[][]
                {
                    new float[] { 0.3f, 0.3f, 0.3f, 0, 0 },
                    new float[] { 0.59f, 0.59f, 0.59f, 0, 0 },
                    new float[] { 0.11f, 0.11f, 0.11f, 0, 0 },
                    new float[] { 0, 0, 0, 0.4f, 0 },
                    new float[] { 0, 0, 0, 0, 1 }
                });

                // The first three rows give each output channel the same grey, 0.3 red plus 0.59
                // green plus 0.11 blue, and the fourth row scales alpha to 40 percent.
                using (ImageAttributes ia = new ImageAttributes())
                {
                    ia.SetColorMatrix(cm);
                    e.Graphics.DrawImage(img, dest, 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, ia);
                }
            }

            //The ImageList hands out a copy of its image each time
            if (img != _Icon)
            {
                img.Dispose();
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            hover = true;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hover = false;
            Invalidate();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            hover = false;
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposing the timer stops its ticks, which would otherwise keep invalidating a
                // disposed control.
                flashTimer.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
