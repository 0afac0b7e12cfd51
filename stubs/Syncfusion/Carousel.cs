// Stand-in for Syncfusion Essential Studio's Carousel, CarouselItem and CarouselImage (not to be had
// here): draws the active image large in the middle with its neighbours smaller at the sides. A click
// on a side image makes it active; every click selects the active image and raises
// OnCarouselItemSelectionChanging then OnCarouselItemSelectionChanged. Setting ActiveImage or
// ActiveItem from code raises no event. The other settings are only kept.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    public enum CarouselVisualStyle
    {
        Default
    }

    public delegate void OnCarouselItemSelectionChangingEventHandler(object sender, CarouselItemSelectionChangingArgs args);

    public delegate void OnCarouselItemSelectionChangedEventHandler(object sender, CarouselItemSelectionChangedArgs args);

    public class CarouselItemSelectionChangingArgs : EventArgs
    {
    }

    public class CarouselItemSelectionChangedArgs : EventArgs
    {
        public CarouselItemSelectionChangedArgs(Image selectedImage)
        {
            SelectedImage = selectedImage;
        }

        public Image SelectedImage { get; private set; }
    }

    public class CarouselImage
    {
        public Image ItemImage { get; set; }
    }

    public class CarouselItem : Control, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class CarouselImageCollection : Collection<CarouselImage>
    {
        private readonly Control owner;

        internal CarouselImageCollection(Control owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, CarouselImage item)
        {
            base.InsertItem(index, item);
            owner.Invalidate();
        }

        protected override void SetItem(int index, CarouselImage item)
        {
            base.SetItem(index, item);
            owner.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            owner.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            owner.Invalidate();
        }
    }

    public class Carousel : Control
    {
        private readonly CarouselImageCollection imageListCollection;
        private readonly List<CarouselItem> items = new List<CarouselItem>();
        private Image activeImage;

        public Carousel()
        {
            imageListCollection = new CarouselImageCollection(this);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public event OnCarouselItemSelectionChangingEventHandler OnCarouselItemSelectionChanging;

        public event OnCarouselItemSelectionChangedEventHandler OnCarouselItemSelectionChanged;

        public CarouselImageCollection ImageListCollection
        {
            get { return imageListCollection; }
        }

        public List<CarouselItem> Items
        {
            get { return items; }
        }

        public Image ActiveImage
        {
            get { return activeImage; }
            set
            {
                activeImage = value;
                Invalidate();
            }
        }

        public CarouselItem ActiveItem { get; set; }

        public int CarouselBounds { get; set; }

        public Color HighlightColor { get; set; }

        public Color ImageshadeColor { get; set; }

        public bool ImageSlides { get; set; }

        public int PadX { get; set; }

        public int PadY { get; set; }

        public float Perspective { get; set; }

        public bool RotateAlways { get; set; }

        public bool ShowImagePreview { get; set; }

        public bool ShowImageShadow { get; set; }

        public float TouchTransitionSpeed { get; set; }

        public bool UseOriginalImageinPreview { get; set; }

        public CarouselVisualStyle VisualStyle { get; set; }

        private int ActiveIndex()
        {
            for (int i = 0; i < imageListCollection.Count; i++)
            {
                if (imageListCollection[i].ItemImage == activeImage)
                {
                    return i;
                }
            }
            return 0;
        }

        // The indexes of the images shown on the left, in the middle and on the right (-1: none).
        private int[] ShownIndexes()
        {
            int count = imageListCollection.Count;
            if (count == 0)
            {
                return new int[] { -1, -1, -1 };
            }
            int active = ActiveIndex();
            int left = count > 2 ? (active + count - 1) % count : (count == 2 && active == 1 ? 0 : -1);
            int right = count > 2 ? (active + 1) % count : (count == 2 && active == 0 ? 1 : -1);
            return new int[] { left, active, right };
        }

        private Rectangle[] Slots()
        {
            Rectangle area = ClientRectangle;
            int bigW = area.Width / 2;
            int bigH = area.Height * 7 / 10;
            int smallW = area.Width / 5;
            int smallH = area.Height * 45 / 100;
            int smallY = (area.Height - smallH) / 2;
            return new Rectangle[]
            {
                new Rectangle(area.Width / 40, smallY, smallW, smallH),
                new Rectangle((area.Width - bigW) / 2, (area.Height - bigH) / 2, bigW, bigH),
                new Rectangle(area.Width - area.Width / 40 - smallW, smallY, smallW, smallH)
            };
        }

        private static Rectangle Fit(Image image, Rectangle slot)
        {
            if (image.Width <= 0 || image.Height <= 0)
            {
                return slot;
            }
            float scale = Math.Min((float)slot.Width / image.Width, (float)slot.Height / image.Height);
            int w = (int)(image.Width * scale);
            int h = (int)(image.Height * scale);
            return new Rectangle(slot.X + (slot.Width - w) / 2, slot.Y + (slot.Height - h) / 2, w, h);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            int[] shown = ShownIndexes();
            Rectangle[] slots = Slots();
            // Sides first, so that the middle image lies on top of them.
            int[] order = { 0, 2, 1 };
            foreach (int slot in order)
            {
                if (shown[slot] < 0)
                {
                    continue;
                }
                Image image = imageListCollection[shown[slot]].ItemImage;
                if (image != null)
                {
                    Rectangle r = Fit(image, slots[slot]);
                    e.Graphics.DrawImage(image, r);
                    e.Graphics.DrawRectangle(Pens.DimGray, r);
                }
            }
            base.OnPaint(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            int[] shown = ShownIndexes();
            Rectangle[] slots = Slots();
            if (shown[1] >= 0)
            {
                int chosen = shown[1];
                if (!slots[1].Contains(e.Location))
                {
                    if (shown[0] >= 0 && slots[0].Contains(e.Location))
                    {
                        chosen = shown[0];
                    }
                    else if (shown[2] >= 0 && slots[2].Contains(e.Location))
                    {
                        chosen = shown[2];
                    }
                }
                if (OnCarouselItemSelectionChanging != null)
                {
                    OnCarouselItemSelectionChanging(this, new CarouselItemSelectionChangingArgs());
                }
                ActiveImage = imageListCollection[chosen].ItemImage;
                if (OnCarouselItemSelectionChanged != null)
                {
                    OnCarouselItemSelectionChanged(this, new CarouselItemSelectionChangedArgs(activeImage));
                }
            }
            base.OnMouseClick(e);
        }
    }
}
