/*
 * Owner-draws a scrollable friends list of IListItem rows grouped under IN SESSION, ONLINE and
 * OFFLINE headers, and shows a detail popup for in-session rows. OnPaintBackground lays out every
 * row top to bottom into an offscreen bitmap, sizes rows and headers from the measured font
 * height, drops rows whose shouldRemove() is true and sets the scrollbar range. MouseDown and
 * MouseMove repeat the same layout walk to find the row under the pointer. Hovering a row's hit
 * area starts a one-second timer whose tick calls showPopup, which fills the popup labels from
 * iRacingWebWrapper lookups. The Join Session button then opens an iRacingLauncher for the friend
 * last stored. The Remove methods mostly flag rows with isRemoving, while timer1 keeps repainting
 * as long as a row asks for it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Web;
using System.Windows.Forms;

namespace iRacingOnlineStatus.ListControl
{
    /// <summary>
    /// Items must be ordered with in-session rows first, then online, then offline. Each header is
    /// placed once, at the first row of its group, and the paint, click and hover layout walks all
    /// assume that order.
    /// </summary>
    public class ListView : UserControl
    {
        /// <summary>
        /// Holds the most recent launcher opened by Join Session for a season session and is shared
        /// by all instances because it is static. The private-session path creates a local launcher
        /// and leaves this unchanged.
        /// </summary>
        public static iRacingLauncher frm = null;
        private List<IListItem> _Items = new System.Collections.Generic.List<IListItem>();
        /// <summary>
        /// Rows in display order. The Content attribute makes the designer serialize the list's
        /// contents, and the setter stores the given list itself.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<IListItem> Items
        {
            get { return _Items; }
            set { _Items = value;}
        }
        private Point _offset = new Point(0,0);
        /// <summary>
        /// Index of the row drawn as selected, set by MouseDown. It starts at 0, so the first row
        /// is shown selected before any click.
        /// </summary>
        private int _SelectedIndex;
        /// <summary>
        /// Recomputed on every non-empty paint and true when any drawn row's DrawMe returned true.
        /// timer1_Tick reads it to decide whether to keep repainting.
        /// </summary>
        private bool needFps = false;
        /// <summary>
        /// Row under the pointer from the last MouseMove, or -1. BeforePopup uses it to cancel
        /// popups over rows that are not in session.
        /// </summary>
        private int _HoverIndex = -1;
        /// <summary>
        /// Mouse point at which the popup is anchored, set when a hit area is clicked or hovered.
        /// </summary>
        public int posY;
        public int posX;
        public int mouseposY;
        public int mouseposX;
        /// <summary>
        /// Counts timer refreshes since needFps was last seen true; after 10 such ticks the timer
        /// stops repainting.
        /// </summary>
        private int updates = 0;
        /// <summary>
        /// True while the pointer was on a row's hit area at the previous MouseMove, so the popup
        /// timer restarts only when the pointer first enters that area.
        /// </summary>
        private bool washit = false;

        //Header Settings
        private int headerHeight = 26;
        /// <summary>
        /// Vertical inset of header text. Both this and headerHeight are overwritten on every
        /// non-empty paint from the measured font height. MouseDown and MouseMove use whatever
        /// values the last paint left.
        /// </summary>
        private int offsetHeader = 3;

        /// <summary>
        /// Friend the popup shows or is about to show. It is written by showPopup and MouseMove,
        /// and read by tmrPopup_Tick and the Join Session button.
        /// </summary>
        private Friend popupFriend = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timer1;
        private Syncfusion.Windows.Forms.PopupControlContainer popupControlContainer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        public System.Windows.Forms.Label lblSession;
        public System.Windows.Forms.Label lblCars;
        private System.Windows.Forms.Panel panel3;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel4;
        public System.Windows.Forms.Label lblWeather;
        public System.Windows.Forms.Label lblTrack;
        public System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer tmrPopup;
        /// <summary>
        /// Scroll position in content pixels. Its Max is reset on every non-empty paint from the
        /// total content height.
        /// </summary>
        private CustomList.CustomScrollBar customScrollbar1;
        private ButtonPanel lblPopupTitle;
        private CustomList.CustomButton customButton1;
        private ButtonPanel buttonPanel2;
        private ButtonPanel buttonPanel1;

        /// <summary>
        /// ResizeRedraw makes a resize repaint the whole control. That reruns the layout in
        /// OnPaintBackground and resets the scroll range and row widths.
        /// </summary>
        public ListView()
        {
            InitializeComponent();

            ResizeRedraw = true;

        }

        private void customScrollbar1_Load(object sender, EventArgs e)
        {

        }

        private void customScrollbar1_ValueChanged(object sender, EventArgs e)
        {
            this.Refresh();
        }

        private void ListView_MouseWheel(object sender, MouseEventArgs e)
        {
            // Each wheel step is halved, so a standard notch of 120 moves the view 60 pixels. A
            // positive Delta lowers Value and scrolls up, and the result is then clamped to the
            // scrollbar range.
            customScrollbar1.Value -= e.Delta/2;

            if(customScrollbar1.Value > customScrollbar1.Max)
            {
                customScrollbar1.Value = customScrollbar1.Max;
            }

            if (customScrollbar1.Value < customScrollbar1.Min)
            {
                customScrollbar1.Value = customScrollbar1.Min;
            }

            this.Refresh();
        }

        private void ListView_Load(object sender, EventArgs e)
        {
       
        }

        String[] timeofday = {
            "Afternoon",
            "Morning",
            "Late Afternoon",
            "Night",
            "Unknown",
            "Sunrise",
            "Unknown",
            "Unknown",
            "Sunset"
        };

        private void ListView_Paint(object sender, PaintEventArgs e)
        {
           
        }

        /// <summary>
        /// All drawing happens here rather than in Paint: rows and headers are rendered into a
        /// bitmap the size of the control and copied in one call. With no items only the base
        /// background is drawn, and the scroll range and header metrics keep their old values.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            //Lets check if there is a item which needs a FPS boost
            needFps = false;

            // Bottom edge, in content pixels, of the current row including every header slot
            // reserved so far. Subtracting the scroll value gives the on-screen position.
            int pos = 0;

            //Header Counters
            bool onlineH = false;
            // A flag is set once its header has been placed on screen or scrolled past. Until then
            // each row of a later group also reserves the slot of every earlier header. So an
            // online row that comes before any in-session row still leaves room for an IN SESSION
            // header and draws it, with a count of zero.
            bool sessionH = false;
            bool offlineH = false;

            //Lets make a list for removing data
            List<IListItem> toRemove = new List<IListItem>();

            if (Items.Count > 0)
            {
                //First lets create our Image that we should draw on
                Bitmap buffer = new Bitmap(Width, Height);

                //Lets create a Graphics object of that image
                Graphics gfx = Graphics.FromImage(buffer);

                //Our Headr Rectangle background
                Color lightsh = Color.FromArgb(255, 95, 95, 97);
                Color darksh = Color.FromArgb(255, 25, 25, 27);

                int s = IListItem.FontSize;

                // The Courier font is used only for measuring, and its width for a fixed sample
                // string sets the grandparent's width. f draws the rows and the header text.
                Font font = new Font("Courier", s, FontStyle.Bold, GraphicsUnit.Point);
                Font f = new Font(FontFamily.GenericSansSerif, s, FontStyle.Bold);

                float fontHeight = 0;

                //Get Header height
                SizeF hSizeF = gfx.MeasureString("A", font);
                fontHeight = hSizeF.Height;
                float ad = fontHeight / 4;

                hSizeF = gfx.MeasureString("A", f);
                fontHeight = hSizeF.Height;

                hSizeF = gfx.MeasureString("LAST LOGIN:30.04:2007 19:30:22 LAST", font);
                float maxWidth = hSizeF.Width;

                // Setting MinimumSize and MaximumSize to the same width locks the grandparent's
                // width to the measured sample plus 24 pixels. Its height is saved before the
                // limits change and written back afterwards.
                int currH = Parent.Parent.Height;
                this.Parent.Parent.MaximumSize = new Size((int)maxWidth + 22 + 2, Parent.MaximumSize.Height);
                this.Parent.Parent.MinimumSize = new Size((int)maxWidth + 22 + 2, Parent.MinimumSize.Height);
                this.Parent.Parent.Height = currH;

                //Set offset from header pos
                headerHeight = (int)(fontHeight * 1.5f);
                // Header metrics follow the drawing font. With a measured height of 16, headers
                // are 24 pixels tall and their text sits 4 pixels below the header top.
                offsetHeader = (int)(fontHeight / 4);

                // Row height is computed once, on the first paint that finds
                // Form1.FontHeightinPixel still 0, then shared through IListItem.oHeight and
                // Form1.listItemHeight. With a font height of 16, ad is 16/3/4 ≈ 1.33. The sum of
                // two text lines, five ad gaps and 1 pixel is ≈ 39.67, truncated to 39. Only rows
                // already in Items are resized in this loop.
                if(Form1.FontHeightinPixel == 0)
                {
                    Form1.FontHeightinPixel = fontHeight;

                    //Get the best IListItem height
                    ad = (fontHeight / 3) / 4;
                    IListItem.oHeight = (int)(ad + fontHeight + ad + 1 + ad + fontHeight +ad + ad);
                    Form1.listItemHeight = IListItem.oHeight;

                    //Set List Item Height
                    foreach (IListItem item in Items)
                    {
                        item.Height = IListItem.oHeight;
                        item.slidein = item.Width;
                    }

                }

                //Gradient
                Color header = Color.FromArgb(255, 45, 45, 45);
                Color headerDark = Color.FromArgb(255, 35, 35, 35);

                //Rectange for each type of header
                Rectangle sessionR = new Rectangle(0, 0,0,0);
                Rectangle onlineR = new Rectangle(0, 0, 0, 0);
                Rectangle offlineR = new Rectangle(0, 0, 0, 0);

                // Group counts cover every row, visible or not, because they are taken before the
                // visibility test. They appear in the header titles.
                int inSessionCount = 0;
                int onlineCount = 0;
                int offlineCount = 0;

                // The scroll offset is captured once so that the whole frame is laid out against a
                // single value.
                int customPos = customScrollbar1.Value;

                // Total content height, rows plus reserved header slots. It becomes the
                // scrollbar's Max after the loop.
                int maxScroll = 0;
                //Now lets Loop that list
                for (int i = 0; i < Items.Count; i++)
                {
                    // For each row, pos first advances by the row height and by the header slots
                    // its group still needs. The row is then drawn, skipped above the view, or
                    // only updated below it.
                    IListItem l = Items[i];
                    //Now lets set the Y position. (from Bottom)
                    pos += l.getHeight();

                    maxScroll += l.getHeight();

                    if (l.inSession)
                    {
                        //Lets do count
                        inSessionCount++;

                        if (!sessionH)
                        {
                            pos += headerHeight;
                            maxScroll += headerHeight;
                        }
                    }
                    else if (l.online)
                    {
                        //Inc Count
                        onlineCount++;

                        // An online row also reserves the IN SESSION slot while that header is
                        // unplaced, so the groups keep their order even when the in-session group
                        // is empty.
                        if (!sessionH)
                        {
                            pos += headerHeight;
                            maxScroll += headerHeight;
                        }


                        if (!onlineH)
                        {
                            pos += headerHeight;
                            maxScroll += headerHeight;
                        }
                    }
                    else if (!l.online && !l.inSession)
                    {
                        //Inc Count
                        offlineCount++;

                        // An offline row reserves up to three slots, one for each header not yet
                        // placed or passed.
                        if (!sessionH)
                        {
                            pos += headerHeight;
                            maxScroll += headerHeight;
                        }


                        if (!onlineH)
                        {
                            pos += headerHeight;
                            maxScroll += headerHeight;
                        }

                        if (!offlineH)
                        {
                            pos += headerHeight;
                            maxScroll += headerHeight;
                        }

                    }

                    //But lets see if we hve the correct pos.. We dont want to draw things outside the control bounds.
                    if (pos - customPos - l.getHeight()  < Height)
                    {
                        // A row whose bottom lies above the scroll offset is skipped, while a
                        // partly visible row is still drawn.
                        if (pos >= customPos)
                        {
                            //Now lets Drw the header on top.
                            if (l.inSession && !sessionH)
                            {
                                //Lets create the rectangle.
                                sessionR = new Rectangle(Left, pos - customPos - l.getHeight() - headerHeight, Width - (customScrollbar1.Visible ? customScrollbar1.Width : 0), headerHeight);
                                sessionH = true;

                            }

                            if (l.online && !onlineH)
                            {
                                if (!sessionH)
                                {
                                    // When an online row is the first row reached and no session
                                    // header is placed yet, IN SESSION goes two header heights
                                    // above it and ONLINE directly above it. These match the slots
                                    // reserved earlier.
                                    sessionR = new Rectangle(Left, pos - customPos - l.getHeight() - headerHeight * 2, Width - (customScrollbar1.Visible ? customScrollbar1.Width : 0), headerHeight);
                                    sessionH = true;
                                }

                                onlineR = new Rectangle(Left, pos - customPos - l.getHeight() - headerHeight, Width - (customScrollbar1.Visible ? customScrollbar1.Width : 0), headerHeight);
                                onlineH = true;

                            }

                            if (!l.online && !l.inSession && !offlineH)
                            {
                                if (!sessionH)
                                {
                                    // For the first offline row, any unplaced headers stack above
                                    // it in order: session three heights up, online two, offline
                                    // one.
                                    sessionR = new Rectangle(Left, pos - customPos - l.getHeight() - headerHeight * 3, Width - (customScrollbar1.Visible ? customScrollbar1.Width : 0), headerHeight);
                                    sessionH = true;
                                }

                                if(!onlineH)
                                {
                                    onlineR = new Rectangle(Left, pos - customPos - l.getHeight() - headerHeight * 2, Width - (customScrollbar1.Visible ? customScrollbar1.Width : 0), headerHeight);
                                    onlineH = true;
                                }

                                offlineR = new Rectangle(Left, pos - customPos - l.getHeight() - headerHeight, Width - (customScrollbar1.Visible ? customScrollbar1.Width : 0), headerHeight);
                                
                                offlineH = true;
                            }

                            //Update my Frame
                            l.Update(_SelectedIndex == i);

                            //Lets set the width acording to the scrollbar.
                            l.Width = Width - (customScrollbar1.Visible ? customScrollbar1.Width : 0);

                            //Lets get the last itemHeight.
                            bool itemNeedFps = l.DrawMe(f, gfx, Left, pos - customPos - l.getHeight(), new Point(0, 0), _SelectedIndex == i, false);

                            // needFps stays true once any drawn row's DrawMe returns true, so a
                            // single busy row keeps timer1 repainting.
                            if (!needFps)
                            {
                                needFps = itemNeedFps;
                            }

                            //Lets check if it needs removal
                            if (l.shouldRemove())
                            {
                                // Rows are only collected here and removed after the loop, since
                                // removing inside the index loop would shift later rows and skip
                                // one.
                                toRemove.Add(l);
                            }
                        }
                        else
                        {
                            // The row is above the view, so it is not drawn, updated or checked
                            // for removal. Its group's header and every earlier header count as
                            // passed, so a header scrolled off the top is not drawn.
                            if(l.inSession)
                            {
                                sessionH = true;
                            }

                            if(l.online)
                            {
                                sessionH = true;
                                onlineH = true;
                            }

                            if(!l.online && !l.inSession)
                            {
                                sessionH = true;
                                onlineH = true;
                                offlineH = true;
                            }
                        }

                    }
                    else if (pos - customPos - l.getHeight() >= Height)
                    {
                        // Rows below the bottom edge are still updated and checked for removal, so
                        // an off-screen row whose shouldRemove() is true still leaves Items. Their
                        // headers count as placed but none is drawn.
                        if (l.inSession)
                        {
                            sessionH = true;
                        }

                        if (l.online)
                        {
                            sessionH = true;
                            onlineH = true;
                        }

                        if (!l.online && !l.inSession)
                        {
                            sessionH = true;
                            onlineH = true;
                            offlineH = true;
                        }

                        //Update my Frame
                        l.Update(_SelectedIndex == i);

                        //Lets check if it needs removal
                        if (l.shouldRemove())
                        {
                            toRemove.Add(l);
                        }
                    }
                    
                }

                //Lets remove what we need to remove
                if (toRemove != null)
                {
                    foreach (IListItem removed in toRemove)
                    {
                        Items.Remove(removed);
                    }

                    toRemove.Clear();
                }

                //Now all items is drawn then  DRAW headers!
                if (sessionR.Height > 0)
                {
                    //Draw Last Header
                    Brush br = new LinearGradientBrush(sessionR, header, headerDark, LinearGradientMode.Vertical);

                    // Headers are painted after the rows, into the slots reserved above each
                    // group's first visible row. Each gets a vertical gradient, a light top-left
                    // and dark bottom-right border, and its group title with count.
                    gfx.FillRectangle(br, sessionR);
                    br.Dispose();

                    ControlPaint.DrawBorder(gfx, sessionR,
                lightsh, 1, ButtonBorderStyle.Solid, // left
                lightsh, 1, ButtonBorderStyle.Solid, // top
                darksh, 1, ButtonBorderStyle.Solid, // right
                darksh, 1, ButtonBorderStyle.Solid);

                    gfx.DrawString("IN SESSION (" + inSessionCount + ")", f, Brushes.LightGray, sessionR.Left + 2, sessionR.Top + offsetHeader);

                }

                // A Height of 0 means the header was never placed in this frame.
                if (onlineR.Height > 0)
                {
                    Brush br = new LinearGradientBrush(onlineR, header, headerDark, LinearGradientMode.Vertical);

                    gfx.FillRectangle(br, onlineR);
                    br.Dispose();
                    ControlPaint.DrawBorder(gfx, onlineR,
                    lightsh, 1, ButtonBorderStyle.Solid, // left
                    lightsh, 1, ButtonBorderStyle.Solid, // top
                    darksh, 1, ButtonBorderStyle.Solid, // right
                    darksh, 1, ButtonBorderStyle.Solid);

                    gfx.DrawString("ONLINE (" + onlineCount + ")", f, Brushes.LightGray, onlineR.Left + 2, onlineR.Top + offsetHeader);
                }

                if (offlineR.Height > 0)
                {
                    Brush br = new LinearGradientBrush(offlineR, header, headerDark, LinearGradientMode.Vertical);

                    gfx.FillRectangle(br, offlineR);
                    br.Dispose();
                    ControlPaint.DrawBorder(gfx, offlineR,
            lightsh, 1, ButtonBorderStyle.Solid, // left
            lightsh, 1, ButtonBorderStyle.Solid, // top
            darksh, 1, ButtonBorderStyle.Solid, // right
            darksh, 1, ButtonBorderStyle.Solid);

                    gfx.DrawString("OFFLINE (" + offlineCount + ")", f, Brushes.LightGray, offlineR.Left + 2, offlineR.Top + offsetHeader);
                }

                //Control our scroll
                maxScroll = maxScroll - Height+10;

                if(maxScroll < 11)
                {
                    maxScroll = 0;
                }

                customScrollbar1.Max = maxScroll;//get max scroll

                // Value is pulled back into range when the list shrinks, so the next frame does
                // not start below the content.
                if (customScrollbar1.Value > customScrollbar1.Max)
                {
                    customScrollbar1.Value = customScrollbar1.Max;
                }

                // Toggling the scrollbar changes the row width used on the next paint, since rows
                // are sized to Width minus the visible scrollbar.
                if(maxScroll == 0)
                {
                    customScrollbar1.Visible = false;

                }else
                {
                    customScrollbar1.Visible = true;
                }

                // The finished frame is copied unscaled. The fonts, Graphics and bitmap are then
                // disposed because they are created anew on every paint.
                e.Graphics.DrawImageUnscaled(buffer, 0, 0);
                font.Dispose();
                f.Dispose();
                gfx.Dispose();
                buffer.Dispose();
            }
        }

        /// <summary>
        /// Keeps row widths in step with the control, leaving room for the scrollbar when it is
        /// visible. The next paint sets them again as well.
        /// </summary>
        private void ListView_SizeChanged(object sender, EventArgs e)
        {
            if (Items.Count > 0)
            {
                foreach (IListItem item in Items)
                {
                    item.Width = Width - (customScrollbar1.Visible ? customScrollbar1.Width : 0);
                }
            }
        }

        /// <summary>
        /// A left click repeats the paint's layout walk, setting header flags as each group's first
        /// row is reached, to find the row whose span contains e.Y. The comparisons are strict, so
        /// a click on a header or exactly on a row boundary selects nothing.
        /// </summary>
        private void ListView_MouseDown(object sender, MouseEventArgs e)
        {
            mouseposX = e.X;
            mouseposY = e.Y;

            //Lets just see if left button click
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {

                bool onlineH = false;
                bool offlineH = false;
                bool sessionH = false;
                int pos = 0;

                for (int i = 0; i < Items.Count; i++)
                {
                    pos += Items[i].getHeight();

                    if (Items[i].inSession)
                    {
                        if (!sessionH)
                        {
                            pos += headerHeight;
                            sessionH = true;
                        }
                    }
                    else if (Items[i].online)
                    {
                        if (!onlineH)
                        {
                            pos += headerHeight;
                        }

                        if (!sessionH)
                        {
                            pos += headerHeight;
                        }
                        onlineH = true;
                        sessionH = true;
                    }
                    else
                    {
                        if (!sessionH)
                        {
                            pos += headerHeight;
                        }


                        if (!onlineH)
                        {
                            pos += headerHeight;
                        }

                        if (!offlineH)
                        {
                            pos += headerHeight;
                        }

                        sessionH = true;
                        onlineH = true;
                        offlineH = true;


                    }

                    if (pos - customScrollbar1.Value - Items[i].getHeight() < e.Y &&
                        pos - customScrollbar1.Value > e.Y)
                    {
                        _SelectedIndex = i;
                        IListItem item = Items[i];
                        // This Refresh draws the new selection before any popup work. If the row
                        // is in session and hitInfo accepts the point, the popup opens at once;
                        // any other hit hides it.
                        this.Refresh();

                        if (item.inSession)
                        {
                            //Does it hit
                            if (item.hitInfo(e.X, e.Y))
                            {
                                posY = e.Y;
                                posX = e.X;
                                Friend fr = item.friend;
                                showPopup(fr);
                                break;
                            }
                            else
                            {
                                popupControlContainer1.HidePopup();
                            }
                        }else
                        {
                            popupControlContainer1.HidePopup();
                        }
                        break;
                    }
                }

                this.Refresh();
            }
        }

        /// <summary>
        /// Stores fr as popupFriend, fills the popup labels and opens the popup beside the stored
        /// mouse point, for either a season session (seasonId &gt; 0) or a private session. A null
        /// friend is stored and the method returns. A season session opens only when its season is
        /// found in availSeason, and a friend with neither id shows nothing.
        /// </summary>
        public void showPopup(Friend fr)
        {
            popupFriend = fr;

            if (fr == null)
                return;

            int seasonId = popupFriend.seasonId;

            if(seasonId > 0)
            { 

           
                // Season lookup by id; only the first match is used.
                var sessions = iRacingWebWrapper.availSeason.Where(availSeason => availSeason.seasonid == seasonId);

                //Find the track
                if (sessions != null && sessions.Count() > 0)
                {
                    var season = sessions.First();

                    lblPopupTitle.Text = HttpUtility.UrlDecode(season.seriesname);
                    lblWeather.Text = "No Info/Dynamic";

                    // Picks the track whose raceweek is one less than the season's raceweek. When
                    // none matches, only lblTrack is cleared, so the description, session and car
                    // labels keep their text from the previous popup.
                    var tracks = season.tracks.Where(seasonTrack => seasonTrack.raceweek == season.raceweek - 1);

                    if (tracks != null && tracks.Count() > 0)
                    {
                        lblDesc.Text = HttpUtility.UrlDecode(season.seasonshortname);
                        var track = tracks.First();

                        // Any exception while building the track text is reported in a message box
                        // and leaves lblTrack with its previous text.
                        try
                        {
                            string tod = "";

                            // A time-of-day id that is missing from iRacingWebWrapper.tod shows as
                            // unknown.
                            TimeOfDay time = iRacingWebWrapper.tod.Where(TimeOfDay => TimeOfDay.ID == track.timeOfDay).FirstOrDefault();

                            if (time != null)
                            {
                                tod = time.Name;
                            }
                            else
                            {
                                tod = "unknown";
                            }

                            lblTrack.Text = "Name: " + HttpUtility.UrlDecode(track.name) +
                "\nConfig: " + HttpUtility.UrlDecode(track.config) + "\nTime of day: " + tod;
                        } catch (Exception)
                        {
                            MessageBox.Show("Exception in time of day, index is:" + track.timeOfDay + "\n Max allowed is '3'");
                        }
                        // Registration shows Yes when the friend's regOpen is set or sessionTypeId
                        // is 2.
                        lblSession.Text = "Drivers: " + fr.broadcast.numDrivers + "\nSpectator: " + fr.broadcast.numSpectators
                        + "/" + fr.broadcast.numSpectatorSlots + "\nRegistration Open: " + (fr.regOpen ? "Yes" : (fr.sessionTypeId == 2 ? "Yes" : "No")) +
                        "\nStatus: " + fr.sessionStatus;

                        // The car list is cleared and rebuilt, one URL-decoded name per line.
                        lblCars.Text = "";

                        foreach (SeasonCarClass cars in season.cars)
                        {
                            lblCars.Text += HttpUtility.UrlDecode(cars.name) + "\n";
                        }

                    }
                    else
                    {
                        lblTrack.Text = "";
                    }

                    // The position adds the Left and Top of this control, its parent and its
                    // grandparent to the stored mouse point, plus fixed offsets.
                    popupControlContainer1.ShowPopup(new Point((Parent.Left) + Parent.Parent.Left + Left + posX + 5,
                    Parent.Top + Parent.Parent.Top + Top + posY + 23 + 5));
                }
            } else if (popupFriend.privateSessionId > 0)
            {
                //Yes its a private session!
                PrivateSession p_session = fr.privateSession;

                lblPopupTitle.Text = HttpUtility.UrlDecode(p_session.sessionName);

                lblDesc.Text = HttpUtility.UrlDecode(p_session.desc);

                // The weather fields are used directly as indexes into these tables, so each must
                // be in range: weatherSkies 0 to 3, weatherWindSpeedUnits 0 or 1, weatherWindDir 0
                // to 7.
                String[] cloudType = { "Clear",
                "Partly Cloudy",
               "Mostly Cloudy",
               "Overcast" };

                String[] windSpeedUnits = { "MPH",
                "KPH" };

                String[] windDirection = { "N",
                "NE",
                "E",
                "SE",
                "S",
                "SW",
                "W",
                "NW" };

                lblWeather.Text = "Wind: " + windDirection[fr.privateSession.weatherWindDir] + " " + fr.privateSession.weatherWindSpeedValue + " " + windSpeedUnits[fr.privateSession.weatherWindSpeedUnits] + "\n";
                // A weatherTempUnits of 0 shows °F and any other value shows °C.
                lblWeather.Text += "Temprature: " + fr.privateSession.weatherTempValue + " " + (fr.privateSession.weatherTempUnits == 0 ? "°F" : "°C") + "\n";
                lblWeather.Text += "Humidity: " + fr.privateSession.weatherRH + "\n";
                lblWeather.Text += "Fog: " + fr.privateSession.weatherFogDensity + "%\n";
                lblWeather.Text += "Skybox: " + cloudType[fr.privateSession.weatherSkies];

                // Track lookup by id in availTracks. The popup still opens when none is found,
                // with lblTrack cleared and the session and car labels left as before.
                var tracks = iRacingWebWrapper.availTracks.Where(availTracks => availTracks.id == fr.privateSession.trackId);

                //Find the track
                if (tracks != null && tracks.Count() > 0)
                {
                    var track = tracks.First();

                    string tod = "";

                    TimeOfDay time = iRacingWebWrapper.tod.Where(TimeOfDay => TimeOfDay.ID == fr.privateSession.timeOfDay).FirstOrDefault();

                    if (time != null)
                    {
                        tod = time.Name;
                    }
                    else
                    {
                        tod = "unknown";
                    }

                    lblTrack.Text = "Name: " + HttpUtility.UrlDecode(track.name) +
                       "\nConfig: " + HttpUtility.UrlDecode(track.config) + "\nTime of Day: " + tod;

                    // Registration counts as open while drivers are below maxDrivers and the
                    // session has not expired, or when sessionTypeId is 2.
                    lblSession.Text = "Drivers: " + fr.broadcast.numDrivers + "\nSpectator: " + fr.broadcast.numSpectators
                        + "/" + fr.broadcast.numSpectatorSlots + "\nRegistration Open: " + ((fr.broadcast.numDrivers < fr.privateSession.maxDrivers && !fr.privateSession.expired) ? "Yes" : (fr.sessionTypeId == 2 ? "Yes" : "No")) +
                        "\nStatus: " + fr.sessionStatus;

                    lblCars.Text = "";

                    foreach (int carIds in fr.privateSession.carIds)
                    {
                        // Car names come from iRacingWebWrapper.getCarFromID for each id in the
                        // session's carIds.
                        lblCars.Text += HttpUtility.UrlDecode(iRacingWebWrapper.getCarFromID(carIds).name) + "\n";
                    }

                }
                else
                {
                    lblTrack.Text = "";
                }

                popupControlContainer1.ShowPopup(new Point((Parent.Left) + Parent.Parent.Left + Left + posX + 5,
                Parent.Top + Parent.Parent.Top + Top + posY + 23 + 5));
            }
        }

        /// <summary>
        /// Linear search that returns the index of the first row with this name not flagged
        /// isRemoving, or -1.
        /// </summary>
        public int getIndexOF(string fName)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                if (Items[i].FriendName == fName && !Items[i].isRemoving)
                {
                    return i;
                }
            }

            return -1;
        }

        //IF remove return true if need refresh
        public bool RemoveFriendInSessionOrOnline(string fName)
        {
            // Flags the first in-session or online row with this name that is not already being
            // removed, then returns true. It does not change Items, so enumerating Items directly
            // works here.
            foreach (IListItem l in Items)
            {
                if (l.FriendName == fName)
                {
                    if (l.inSession || l.online)
                    {
                        if (!l.isRemoving)
                        {
                            l.isRemoving = true;
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        //If remove return true if need refresh
        public bool RemoveFriendInSession(string fName)
        {
            // Iterates a ToList snapshot because rows whose shouldRemove() is true are deleted
            // from Items along the way. It stops at the first matching in-session row not yet
            // removing, flags it and returns true, so rows after that match are not purged in this
            // call.
            foreach (IListItem l in Items.ToList())
            {
                if (l.shouldRemove())
                {
                    Items.Remove(l);
                }
                else if (l.FriendName == fName && !l.shouldRemove() && l.inSession && !l.isRemoving)
                {
                    l.isRemoving = true;
                    return true;
                }
            }
            return false;
        }

        //If remove return true if need refresh
        public bool RemoveFriendOnline(string fName)
        {
            // Same walk as RemoveFriendInSession, but matching an online row.
            foreach (IListItem l in Items.ToList())
            {
                if (l.shouldRemove())
                {
                    Items.Remove(l);
                }
                else if (l.FriendName == fName && !l.shouldRemove() && l.online && !l.isRemoving)
                {
                    l.isRemoving = true;
                    return true;
                }
            }
            return false;
        }

        //If remove return true if need refresh
        public bool RemoveFriendOffline(string fName)
        {
            // Same walk, but matching a row that is neither online nor in session.
            foreach (IListItem l in Items.ToList())
            {
                if (l.shouldRemove())
                {
                    Items.Remove(l);
                }
                else if (l.FriendName == fName && !l.shouldRemove() && !l.online && !l.inSession && !l.isRemoving)
                {
                    l.isRemoving = true;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Runs every 8 ms. While needFps is true, each tick repaints and resets updates. Once
        /// needFps turns false, the timer makes 10 more repaints and then stops, until some other
        /// paint finds a row that sets needFps again.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (needFps || updates < 10)
            {
                this.Refresh();

                if (needFps)
                {
                    updates = 0;
                }

                if (!needFps)
                {
                    updates++;
                }
            }
        }

        private void ListView_MouseHover(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only the in-session group is hover-tested. The walk reserves just the IN SESSION header
        /// and stops at the first row outside that group, clearing _HoverIndex and the hand cursor.
        /// </summary>
        private void ListView_MouseMove(object sender, MouseEventArgs e)
        {
            bool inSession = false;
            int pos = 0;

            for (int i = 0; i < Items.Count; i++)
            {
                pos += Items[i].getHeight();

                if (Items[i].inSession)
                {
                    if (!inSession)
                    {
                        pos += headerHeight;
                        inSession = true;
                    }
                }
                else
                {
                    _HoverIndex = -1;
                    this.Cursor = Cursors.Default;
                    break;
                }

                if (pos - customScrollbar1.Value - Items[i].getHeight() < e.Y &&
                    pos - customScrollbar1.Value > e.Y)
                {
                    if (Items[i].inSession && Items[i].hitInfo(e.X, e.Y))
                    {
                        this.Cursor = Cursors.Hand;
                        posY = e.Y;
                        posX = e.X;

                        // When the pointer first enters a hit area, the popup is hidden, the
                        // friend stored and tmrPopup restarted, so the popup opens one second
                        // after entry. Further moves inside the same area keep washit true and do
                        // not restart the timer.
                        if (!washit)
                        {
                            popupControlContainer1.HidePopup();
                            popupFriend = Items[i].friend;
                            tmrPopup.Stop();
                            tmrPopup.Start();
                        }

                        washit = true;
                    }
                    else
                    {
                        // Leaving the hit area while still on the row cancels the pending popup.
                        this.Cursor = Cursors.Default;
                        washit = false;
                        tmrPopup.Stop();
                    }

                    _HoverIndex = i;

                    break;
                }
            }

            if (!washit)
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Cancels the popup while the last hovered row is a valid index and not in session. With
        /// no hovered row (-1) the popup is allowed.
        /// </summary>
        private void popupControlContainer1_BeforePopup(object sender, CancelEventArgs e)
        {
            if (_HoverIndex > -1 && _HoverIndex < Items.Count && !Items[_HoverIndex].inSession)
            {
                e.Cancel = true;
                return;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        private void popupControlContainer1_MouseLeave(object sender, EventArgs e)
        {
        }

        private void ListView_MouseEnter(object sender, EventArgs e)
        {
            // Entering the list again hides any open popup.
            popupControlContainer1.HidePopup();
        }

        private void button1_Click_1(object sender, EventArgs e)
        {

        }

        private void tmrPopup_Tick(object sender, EventArgs e)
        {
            // Works as a one-shot: the timer stops itself, then shows the popup for the friend
            // stored when the hover began.
            tmrPopup.Stop();

            showPopup(popupFriend);
        }

        private void customScrollbar1_onValueChanged(CustomList.CustomScrollBar sender, int value)
        {
            // Scrolling repaints right away, and the paint reads the new Value.
            this.Refresh();
        }

        /// <summary>
        /// Join Session needs popupFriend to have been set by showPopup or a hover. A season
        /// session found in availSeason opens a launcher for that season and keeps it in the static
        /// frm. A private session opens a launcher with no season. Both hide the popup first, and
        /// nothing happens when neither case applies.
        /// </summary>
        private void customButton1_Click(object sender, EventArgs e)
        {
            this.Focus();


            int seasonId = popupFriend.seasonId;

            if (seasonId > 0)
            {

                var sessions = iRacingWebWrapper.availSeason.Where(availSeason => availSeason.seasonid == seasonId);

                //Find the track
                if (sessions != null && sessions.Count() > 0)
                {
                    var season = sessions.First();

                    popupControlContainer1.HidePopup();

                    frm = new iRacingLauncher();
                    frm.showSeries(season, popupFriend);
                }
            }else
            {
                int privateSessionId = popupFriend.privateSessionId;

                if (privateSessionId > 0)
                {
                    //Its a private session
                    popupControlContainer1.HidePopup();

                    iRacingLauncher launcher = new iRacingLauncher();
                    launcher.showSeries(null, popupFriend);
                }
            }


        }

        private void customButton1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer container, which owns timer1 and tmrPopup, and then the base
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the popup container as stacked panels, top to bottom: title, description,
        /// weather/track headings, their value labels, session/cars headings, their value labels,
        /// and a bottom row with the Join Session button. timer1 starts enabled at 8 ms, tmrPopup
        /// is created stopped at 1000 ms, the scrollbar docks right, and the mouse, size, scroll
        /// and popup events are wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.popupControlContainer1 = new Syncfusion.Windows.Forms.PopupControlContainer();
            this.panel6 = new System.Windows.Forms.Panel();
            this.customButton1 = new CustomList.CustomButton();
            this.buttonPanel2 = new ButtonPanel();
            this.buttonPanel1 = new ButtonPanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblSession = new System.Windows.Forms.Label();
            this.lblCars = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblWeather = new System.Windows.Forms.Label();
            this.lblTrack = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblDesc = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblPopupTitle = new ButtonPanel();
            this.tmrPopup = new System.Windows.Forms.Timer(this.components);
            this.customScrollbar1 = new CustomList.CustomScrollBar();
            this.popupControlContainer1.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 8;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // popupControlContainer1
            // 
            this.popupControlContainer1.BackColor = System.Drawing.Color.FromArgb(45, 45, 48);
            this.popupControlContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.popupControlContainer1.CloseOnTab = false;
            this.popupControlContainer1.Controls.Add(this.panel6);
            this.popupControlContainer1.Controls.Add(this.panel5);
            this.popupControlContainer1.Controls.Add(this.panel3);
            this.popupControlContainer1.Controls.Add(this.panel4);
            this.popupControlContainer1.Controls.Add(this.panel2);
            this.popupControlContainer1.Controls.Add(this.lblDesc);
            this.popupControlContainer1.Controls.Add(this.panel1);
            this.popupControlContainer1.ForeColor = System.Drawing.Color.White;
            this.popupControlContainer1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.popupControlContainer1.Location = new System.Drawing.Point(877, 177);
            this.popupControlContainer1.Name = "popupControlContainer1";
            this.popupControlContainer1.ParentControl = this;
            this.popupControlContainer1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.popupControlContainer1.Size = new System.Drawing.Size(377, 276);
            this.popupControlContainer1.TabIndex = 5;
            this.popupControlContainer1.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupControlContainer1_BeforePopup);
            this.popupControlContainer1.MouseLeave += new System.EventHandler(this.popupControlContainer1_MouseLeave);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(65, 65, 68);
            this.panel6.Controls.Add(this.customButton1);
            this.panel6.Controls.Add(this.buttonPanel2);
            this.panel6.Controls.Add(this.buttonPanel1);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 247);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(375, 27);
            this.panel6.TabIndex = 10;
            // 
            // customButton1
            // 
            this.customButton1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customButton1.Hover.BorderBright = System.Drawing.Color.FromArgb(95, 145, 97);
            this.customButton1.Hover.BorderDark = System.Drawing.Color.FromArgb(25, 65, 27);
            this.customButton1.Hover.GradientEnd = System.Drawing.Color.FromArgb(65, 105, 65);
            this.customButton1.Hover.GradientStart = System.Drawing.Color.FromArgb(75, 115, 75);
            this.customButton1.Location = new System.Drawing.Point(140, 0);
            this.customButton1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.customButton1.Name = "customButton1";
            this.customButton1.Normal.BorderBright = System.Drawing.Color.FromArgb(95, 125, 97);
            this.customButton1.Normal.BorderDark = System.Drawing.Color.FromArgb(25, 45, 27);
            this.customButton1.Normal.GradientEnd = System.Drawing.Color.FromArgb(65, 85, 65);
            this.customButton1.Normal.GradientStart = System.Drawing.Color.FromArgb(75, 95, 75);
            this.customButton1.Pressed.BorderBright = System.Drawing.Color.FromArgb(25, 25, 27);
            this.customButton1.Pressed.BorderDark = System.Drawing.Color.FromArgb(95, 95, 97);
            this.customButton1.Pressed.GradientEnd = System.Drawing.Color.FromArgb(45, 45, 45);
            this.customButton1.Pressed.GradientStart = System.Drawing.Color.FromArgb(35, 35, 35);
            this.customButton1.Size = new System.Drawing.Size(95, 27);
            this.customButton1.TabIndex = 3;
            this.customButton1.Text = "Join Session";
            this.customButton1.Load += new System.EventHandler(this.customButton1_Load);
            this.customButton1.Click += new System.EventHandler(this.customButton1_Click);
            // 
            // buttonPanel2
            // 
            this.buttonPanel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonPanel2.Location = new System.Drawing.Point(235, 0);
            this.buttonPanel2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonPanel2.Name = "buttonPanel2";
            this.buttonPanel2.Size = new System.Drawing.Size(140, 27);
            this.buttonPanel2.TabIndex = 5;
            // 
            // buttonPanel1
            // 
            this.buttonPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonPanel1.Location = new System.Drawing.Point(0, 0);
            this.buttonPanel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonPanel1.Name = "buttonPanel1";
            this.buttonPanel1.Size = new System.Drawing.Size(140, 27);
            this.buttonPanel1.TabIndex = 4;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lblSession);
            this.panel5.Controls.Add(this.lblCars);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 172);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(375, 75);
            this.panel5.TabIndex = 9;
            // 
            // lblSession
            // 
            this.lblSession.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSession.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSession.ForeColor = System.Drawing.Color.Gray;
            this.lblSession.Location = new System.Drawing.Point(0, 0);
            this.lblSession.Name = "lblSession";
            this.lblSession.Size = new System.Drawing.Size(140, 75);
            this.lblSession.TabIndex = 8;
            this.lblSession.Text = " Weather:";
            // 
            // lblCars
            // 
            this.lblCars.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblCars.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCars.ForeColor = System.Drawing.Color.Gray;
            this.lblCars.Location = new System.Drawing.Point(146, 0);
            this.lblCars.Name = "lblCars";
            this.lblCars.Size = new System.Drawing.Size(229, 75);
            this.lblCars.TabIndex = 9;
            this.lblCars.Text = " Weather:";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(65, 65, 68);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 149);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(375, 23);
            this.panel3.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(143, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 22);
            this.label2.TabIndex = 6;
            this.label2.Text = "Cars:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(0, 1);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 22);
            this.label4.TabIndex = 5;
            this.label4.Text = "Session:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblWeather);
            this.panel4.Controls.Add(this.lblTrack);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 74);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(375, 75);
            this.panel4.TabIndex = 7;
            // 
            // lblWeather
            // 
            this.lblWeather.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblWeather.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWeather.ForeColor = System.Drawing.Color.Gray;
            this.lblWeather.Location = new System.Drawing.Point(0, 0);
            this.lblWeather.Name = "lblWeather";
            this.lblWeather.Size = new System.Drawing.Size(140, 75);
            this.lblWeather.TabIndex = 8;
            this.lblWeather.Text = " Weather:";
            // 
            // lblTrack
            // 
            this.lblTrack.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblTrack.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTrack.ForeColor = System.Drawing.Color.Gray;
            this.lblTrack.Location = new System.Drawing.Point(146, 0);
            this.lblTrack.Name = "lblTrack";
            this.lblTrack.Size = new System.Drawing.Size(229, 75);
            this.lblTrack.TabIndex = 9;
            this.lblTrack.Text = " Weather:";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(65, 65, 68);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 51);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(375, 23);
            this.panel2.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(143, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 22);
            this.label1.TabIndex = 6;
            this.label1.Text = "Track:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(0, 1);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 22);
            this.label3.TabIndex = 5;
            this.label3.Text = " Weather:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDesc
            // 
            this.lblDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDesc.ForeColor = System.Drawing.Color.LightGray;
            this.lblDesc.Location = new System.Drawing.Point(0, 29);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(375, 22);
            this.lblDesc.TabIndex = 4;
            this.lblDesc.Text = "some description";
            this.lblDesc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(65, 65, 68);
            this.panel1.Controls.Add(this.lblPopupTitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(375, 29);
            this.panel1.TabIndex = 2;
            // 
            // lblPopupTitle
            // 
            this.lblPopupTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPopupTitle.Location = new System.Drawing.Point(0, 0);
            this.lblPopupTitle.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lblPopupTitle.Name = "lblPopupTitle";
            this.lblPopupTitle.Size = new System.Drawing.Size(375, 29);
            this.lblPopupTitle.TabIndex = 0;
            // 
            // tmrPopup
            // 
            this.tmrPopup.Interval = 1000;
            this.tmrPopup.Tick += new System.EventHandler(this.tmrPopup_Tick);
            // 
            // customScrollbar1
            // 
            this.customScrollbar1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.customScrollbar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.customScrollbar1.Location = new System.Drawing.Point(1636, 0);
            this.customScrollbar1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.customScrollbar1.Max = 100;
            this.customScrollbar1.Min = 0;
            this.customScrollbar1.Name = "customScrollbar1";
            this.customScrollbar1.Size = new System.Drawing.Size(10, 601);
            this.customScrollbar1.TabIndex = 6;
            this.customScrollbar1.Value = 0;
            this.customScrollbar1.onValueChanged += new CustomList.CustomScrollBar.ValueChanged(this.customScrollbar1_onValueChanged);
            // 
            // ListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(45, 45, 48);
            this.Controls.Add(this.customScrollbar1);
            this.Controls.Add(this.popupControlContainer1);
            this.DoubleBuffered = true;
            this.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Name = "ListView";
            this.Size = new System.Drawing.Size(1646, 601);
            this.Load += new System.EventHandler(this.ListView_Load);
            this.SizeChanged += new System.EventHandler(this.ListView_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ListView_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ListView_MouseDown);
            this.MouseEnter += new System.EventHandler(this.ListView_MouseEnter);
            this.MouseHover += new System.EventHandler(this.ListView_MouseHover);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ListView_MouseMove);
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.ListView_MouseWheel);
            this.popupControlContainer1.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
