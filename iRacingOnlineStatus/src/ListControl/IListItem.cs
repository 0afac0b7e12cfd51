using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace iRacingOnlineStatus.ListControl
{
    /// <summary>
    /// One animated friend row that grows and slides in when added, shrinks and slides out when
    /// removed, and fades a selection highlight.
    /// </summary>
    public class IListItem
    {
        //Row height, ListView recomputes it from the font
        public static int oHeight = 40;
        public static int FontSize = 10;

        //Animation speed per Update (pixels)
        private const int heightStep = 3;
        private const int minSlideStep = 8;

        public string FriendName;
        public bool online;
        public bool inSession;
        public Friend friend;

        //How far the row has slid in from the right (fully in when slidein >= Width)
        public int slidein = 0;

        private string text;
        private Image icon;
        private Image infoIcon;
        private int _height;
        private int _width = 0;
        private bool slidingIn = false;
        private int selectGlow = 0;
        private Rectangle infoRect = Rectangle.Empty;

        public IListItem(string friendName, string text, Image icon, Image infoIcon, bool online = false, bool inSession = false)
        {
            FriendName = friendName;
            this.text = text;
            this.icon = icon;
            this.infoIcon = infoIcon;
            this.online = online;
            this.inSession = inSession;
            _height = oHeight;
        }

        public bool isRemoving { get; set; }

        public int Height
        {
            get { return _height; }
            // Any value at or above oHeight cancels a running slide, and the next Width assignment
            // then snaps the row fully in; a smaller value restarts the slide from the right edge.
            set
            {
                _height = value;

                //A collapsed row is a new one, lets slide it in while it grows
                slidingIn = value < oHeight;

                if (slidingIn)
                {
                    slidein = 0;
                }
            }
        }

        public int Width
        {
            get { return _width; }
            // While a row slides in or is removed, slidein is left alone so the animation keeps
            // its progress.
            set
            {
                _width = value;

                //A row that is fully in stays fully in when resized
                if (!slidingIn && !isRemoving)
                {
                    slidein = value;
                }
            }
        }

        public int getHeight()
        {
            // Never negative, even if Height was set below zero.
            return Math.Max(0, _height);
        }

        public bool shouldRemove()
        {
            // True only after the removal animation has collapsed the row to zero height.
            return isRemoving && _height <= 0;
        }

        public void Update(bool selected)
        {
            // The step grows with the width so wide rows slide in about as many updates as narrow
            // ones, e.g. width 300 gives 25 px per update, and any width under 108 gives the 8 px
            // minimum.
            int slideStep = Math.Max(minSlideStep, _width / 12);

            // Shrinks 3 px and slides out one step per update; from the default 40 px the row is
            // collapsed after 14 updates.
            if (isRemoving)
            {
                //Lets shrink and slide out
                _height = Math.Max(0, _height - heightStep);
                slidein = Math.Max(0, slidein - slideStep);
            }
            else
            {
                //Lets grow to the full height
                if (_height < oHeight)
                {
                    _height = Math.Min(oHeight, _height + heightStep);
                }
                else if (_height > oHeight)
                {
                    _height = oHeight;
                }

                if (slidingIn && _width > 0)
                {
                    slidein = Math.Min(_width, slidein + slideStep);

                    // The slide ends only once the row is both fully in and full height; growing
                    // from 0 to the default 40 px takes 14 updates, so the height usually finishes
                    // last.
                    if (slidein >= _width && _height >= oHeight)
                    {
                        slidingIn = false;
                    }
                }
            }

            //Fade the selection in or out
            if (selected && selectGlow < 100)
            {
                // The glow moves in steps of 20, so a full fade takes 5 updates.
                selectGlow = Math.Min(100, selectGlow + 20);
            }
            else if (!selected && selectGlow > 0)
            {
                selectGlow = Math.Max(0, selectGlow - 20);
            }
        }

        private bool isAnimating()
        {
            // A glow resting at 0 or 100 counts as idle; any value in between still needs frames.
            return isRemoving || slidingIn || _height != oHeight || (selectGlow > 0 && selectGlow < 100);
        }

        private static Color mix(Color a, Color b, int percent)
        {
            // Linear blend where 0 gives a and 100 gives b, with integer division truncating, e.g.
            // red 52 toward 30 at 40 gives 44. Percent must stay within 0..100, or a channel can
            // leave 0..255 and FromArgb throws.
            return Color.FromArgb(a.R + (b.R - a.R) * percent / 100,
                a.G + (b.G - a.G) * percent / 100,
                a.B + (b.B - a.B) * percent / 100);
        }

        public bool DrawMe(Font f, Graphics gfx, int x, int y, Point offset, bool selected, bool hover)
        {
            int h = getHeight();
            // Cleared on every draw so a row drawn at zero size leaves no clickable info area.
            infoRect = Rectangle.Empty;

            // Nothing is drawn at zero size, but the animation state is still reported so the
            // caller keeps refreshing.
            if (h <= 0 || _width <= 0)
            {
                return isAnimating();
            }

            //Lets move the row by how far it has slid in
            int slide = Math.Max(0, _width - Math.Max(0, slidein));
            // The row is shifted right by the part not yet slid in, e.g. width 300 with slidein
            // 100 draws it 200 px to the right.
            Rectangle row = new Rectangle(x + offset.X + slide, y + offset.Y, _width, h);

            GraphicsState state = gfx.Save();
            // Clip to the row's final column so a row still sliding in is cut off at the right
            // edge instead of painting past it.
            gfx.SetClip(new Rectangle(x + offset.X, row.Top, _width, h));

            //Background, blended towards the selection colour
            Color top = mix(Color.FromArgb(52, 52, 55), Color.FromArgb(30, 90, 120), selectGlow);
            Color bottom = mix(Color.FromArgb(42, 42, 45), Color.FromArgb(20, 70, 100), selectGlow);

            if (hover)
            {
                top = mix(top, Color.White, 8);
                bottom = mix(bottom, Color.White, 8);
            }

            // The gradient spans the full oHeight rather than h, so the colours stay put while the
            // row grows or shrinks.
            using (Brush bg = new LinearGradientBrush(new Rectangle(row.X, row.Y, row.Width, oHeight), top, bottom, LinearGradientMode.Vertical))
            {
                gfx.FillRectangle(bg, row);
            }

            using (Pen line = new Pen(Color.FromArgb(30, 30, 32)))
            {
                // Bottom is exclusive, so the separator sits on the row's last pixel line.
                gfx.DrawLine(line, row.Left, row.Bottom - 1, row.Right, row.Bottom - 1);
            }

            //Same spacing as ListView uses for oHeight
            float fontHeight = gfx.MeasureString("A", f).Height;
            // Same ad that ListView uses to compute oHeight, so both text lines fit the row, e.g.
            // a 15 px font gives ad 1.25.
            float ad = (fontHeight / 3) / 4;
            int dot = (int)(fontHeight * 0.6f);
            int left = row.Left + (int)(ad * 4);

            //Status icon or dot
            Rectangle dotR = new Rectangle(left, row.Top + (int)(ad * 2 + (fontHeight - dot) / 2), dot, dot);

            if (icon != null)
            {
                gfx.DrawImage(icon, dotR);
            }
            else
            {
                // In session takes precedence over online.
                Color status = inSession ? Color.FromArgb(17, 158, 218) : (online ? Color.FromArgb(76, 187, 23) : Color.FromArgb(110, 110, 110));
                gfx.SmoothingMode = SmoothingMode.AntiAlias;

                using (Brush b = new SolidBrush(status))
                {
                    gfx.FillEllipse(b, dotR);
                }

                // Restored so anti-aliasing does not carry over into the rest of the drawing.
                gfx.SmoothingMode = SmoothingMode.Default;
            }

            //Lets make room for the info icon
            int textRight = row.Right - (int)(ad * 4);

            if (infoIcon != null)
            {
                // The icon is square, at most the full row height less 6 ad and never below 1 px,
                // and centred in the current height.
                int size = Math.Max(1, Math.Min(h, oHeight) - (int)(ad * 6));
                infoRect = new Rectangle(row.Right - size - (int)(ad * 4), row.Top + (h - size) / 2, size, size);
                gfx.DrawImage(infoIcon, infoRect);
                textRight = infoRect.Left - (int)(ad * 2);
            }

            using (StringFormat sf = new StringFormat(StringFormatFlags.NoWrap))
            using (Font small = new Font(f.FontFamily, f.Size * 0.8f, FontStyle.Regular, f.Unit))
            using (Brush nameBrush = new SolidBrush(Color.FromArgb(224, 224, 224)))
            using (Brush textBrush = new SolidBrush(Color.Gray))
            {
                sf.Trimming = StringTrimming.EllipsisCharacter;
                int textLeft = dotR.Right + (int)(ad * 4);
                // The width is kept at least 1 so a very narrow row still gets a valid layout
                // rectangle.
                float w = Math.Max(1, textRight - textLeft);

                gfx.DrawString(FriendName, f, nameBrush, new RectangleF(textLeft, row.Top + ad, w, fontHeight), sf);
                gfx.DrawString(text, small, textBrush, new RectangleF(textLeft, row.Top + ad + fontHeight + ad + 1 + ad, w, fontHeight), sf);
            }

            gfx.Restore(state);

            return isAnimating();
        }

        public bool hitInfo(int x, int y)
        {
            // Uses the rectangle from the last draw, in the same coordinates that were passed to
            // DrawMe; rows being removed never report a hit.
            return infoIcon != null && !isRemoving && infoRect.Contains(x, y);
        }
    }
}
