/*
 * Shows a gallery's items as a wrapping grid of equal-size buttons inside a panel that scrolls
 * vertically. RibbonGalleryInside holds a RibbonGalleryButtonContainer, fills it with one
 * RibbonGalleryButton per item in the gallery's Items, and scrolls by moving that container's Top.
 * It lays the buttons out again when the item collection changes, when an item property changes
 * and when it is resized, reusing any button already assigned to an item. Button clicks and mouse
 * enter/leave write SelectedItem and HoveredItem back to the IRibbonGallery, and each button's
 * IsSelected mirrors SelectedItem as of the last layout.
 */
using System;
using System.Collections;
using ObriRex.ActionSet.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using ObriRex.ActionSet.RibbonUI.Collections;
using ObriRex.ActionSet.Common;
using System.Drawing;
using ObriRex.ActionSet.RibbonUI.Design;

namespace ObriRex.ActionSet.RibbonUI
{
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    internal class RibbonGalleryInside : ObriRex.ActionSet.Controls.ContainerWithBackground
    {
        /// <summary>
        /// Supplies the items, the shared button size and the selected and hovered item that this
        /// control reads and writes.
        /// </summary>
        private IRibbonGallery m_RibbonGallery;
        /// <summary>
        /// Buttons from the last layout, in item order; GetButton looks here first so existing
        /// buttons are reused rather than recreated.
        /// </summary>
        private RibbonGalleryButton[] m_buttons = null;
        private RibbonGalleryButtonContainer m_inside = null;

        /// <summary>
        /// When false, RefreshButtons returns at once and the layout stays as it is.
        /// </summary>
        internal bool m_Initialized = true;

        public RibbonGalleryInside(IRibbonGallery ribbonGallery)
        {
            m_RibbonGallery = ribbonGallery;

            m_inside = new RibbonGalleryButtonContainer();

            m_buttons = new RibbonGalleryButton[] { };

            // Top 0 is the unscrolled position; ScrollTop moves the container upward from here.
            m_inside.Top = 0;

            Controls.Add(Inside);

            // Removing each handler before adding it means one subscription per handler, so a
            // single change raises one relayout.
            Items.CollectionChanged -= new EventHandler(Items_CollectionChanged);
            Items.ItemPropertyChanged -= new EventHandler(Items_ItemPropertyChanged);

            RibbonGallery.SelectionChanged -= new EventHandler(Gallery_SelectionChanged);

            Items.CollectionChanged += new EventHandler(Items_CollectionChanged);
            Items.ItemPropertyChanged += new EventHandler(Items_ItemPropertyChanged);

            RibbonGallery.SelectionChanged += new EventHandler(Gallery_SelectionChanged);
        }

        protected override void Dispose(bool disposing)
        {
            // Child buttons are disposed whether or not disposing is true; only the event
            // detaching below depends on it.
            foreach (RibbonGalleryButton i in Inside.Controls)
            {
                if (i != null && !i.IsDisposed)
                    i.Dispose();
            }

            if (disposing)
            {
                m_buttons = null;
                Inside.Controls.Clear();

                // Items and the gallery hold references to these handlers, so they are detached so
                // that later changes stop reaching a disposed control.
                Items.CollectionChanged -= new EventHandler(Items_CollectionChanged);
                Items.ItemPropertyChanged -= new EventHandler(Items_ItemPropertyChanged);

                RibbonGallery.SelectionChanged -= new EventHandler(Gallery_SelectionChanged);
            }
            base.Dispose(disposing);
        }

        public void ClearButtons()
        {
            // Empties the reuse cache, so the next RefreshButtons creates a new button for every
            // item.
            m_buttons = new RibbonGalleryButton[] { };
        }

        internal void RefreshEvents()
        {
            foreach (RibbonGalleryButton b in m_inside.Controls)
            {
                // Puts every button back on its Default face, dropping any hover or pressed look.
                b.SetState(ControlState.Default, false);
            }
        }

        public void RefreshButtons()
        {
            if (!m_Initialized)
                return;

            // The container is emptied and then refilled in item order, so the order of its
            // controls follows Items.
            Inside.Controls.Clear();
            Inside.Width = ClientSize.Width;

            // Buttons are placed left to right and wrap when the next one would not fit, e.g.
            // width 200 and button 64x60 put buttons at X 0, 64, 128; then 192 + 64 > 200 moves
            // the fourth to (0, 60).
            Point location = new Point(0, 0);

            ArrayList toRedoButtons = new ArrayList();

            for (int i = 0; i < Items.Count; i++)
            {
                RibbonGalleryItem item = Items[i];

                RibbonGalleryButton button = GetButton(item);

                toRedoButtons.Add(button);

                // Text is assigned only when it differs from the item's text.
                if (button.Text != item.Text)
                    button.Text = item.Text;

                button.Image = item.Image;
                button.Location = location;
                button.Size = ButtonSize;
                // Selection is matched by reference against the gallery's SelectedItem.
                button.IsSelected = (RibbonGallery.SelectedItem == item);

                if (!Inside.Controls.Contains(button))
                    Inside.Controls.Add(button);

                location.X += button.Size.Width;

                // The first button of a row is always placed, so a button wider than the container
                // still gets a row of its own.
                if (location.X + ButtonSize.Width > Inside.Width)
                {
                    location.Y += ButtonSize.Height;
                    location.X = 0;
                }
            }

            // Buttons from the previous layout whose item is no longer in Items are disposed here.
            foreach (RibbonGalleryButton b in Buttons)
            {
                if (b != null && !toRedoButtons.Contains(b) && !b.IsDisposed)
                    b.Dispose();
            }

            m_buttons = (RibbonGalleryButton[])(toRedoButtons.ToArray(typeof(RibbonGalleryButton)));

            // Removes any button left in the container that is not part of this layout and
            // disposes its image; i is stepped back so the control that moves into slot i is not
            // skipped.
            for (int i = 0; i < Inside.Controls.Count; i++)
            {
                if (Inside.Controls[i] is RibbonGalleryButton && !toRedoButtons.Contains(Inside.Controls[i]))
                {
                    if (((RibbonGalleryButton)Inside.Controls[i]).Image != null)
                        ((RibbonGalleryButton)Inside.Controls[i]).Image.Dispose();

                    Inside.Controls.RemoveAt(i);
                    i--;
                }
            }

            // Only the horizontal offset is reset; Top, the scroll position, is kept across
            // relayouts.
            Inside.Left = 0;
            // The last item's button sits in the lowest row, so its Bottom is the content height;
            // with no items the height is 0.
            Inside.Height = (Buttons.Length > 0 ? Buttons[Buttons.Length - 1].Bottom : 0);
        }

        /// <summary>
        /// Builds a button bound to one item and adds it to the container; RefreshButtons then sets
        /// its location, size and selection.
        /// </summary>
        private RibbonGalleryButton CreateButton(RibbonGalleryItem item)
        {
            RibbonGalleryButton button = new RibbonGalleryButton();
            button.AssignedItem = item;
            button.Text = item.Text;
            button.Image = item.Image;

            button.Click -= new EventHandler(ItemButton_Click);
            button.Click += new EventHandler(ItemButton_Click);

            button.MouseEnter -= new EventHandler(ItemButton_MouseEnter);
            button.MouseEnter += new EventHandler(ItemButton_MouseEnter);

            button.MouseLeave -= new EventHandler(ItemButton_MouseLeave);
            button.MouseLeave += new EventHandler(ItemButton_MouseLeave);

            Inside.Controls.Add(button);

            return button;
        }

        private RibbonGalleryButton GetButton(RibbonGalleryItem item)
        {
            // Linear search by item reference, so a full layout costs one search per item.
            foreach (RibbonGalleryButton b in Buttons)
            {
                if (b.AssignedItem == item)
                    return b;
            }

            return CreateButton(item);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Row wrapping depends on the client width, so every resize redoes the layout.
            RefreshButtons();
            Refresh();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
        }

        private void Items_CollectionChanged(object sender, EventArgs e)
        {
            RefreshButtons();
        }

        private void Items_ItemPropertyChanged(object sender, EventArgs e)
        {
            RefreshButtons();
        }

        private void ItemButton_Click(object sender, EventArgs e)
        {
            // The button's item becomes the gallery selection; the buttons' IsSelected values
            // change at the next RefreshButtons.
            RibbonGallery.SelectedItem = ((RibbonGalleryButton)sender).AssignedItem;
        }

        private void ItemButton_MouseEnter(object sender, EventArgs e)
        {
            RibbonGallery.HoveredItem = ((RibbonGalleryButton)sender).AssignedItem;
        }

        private void ItemButton_MouseLeave(object sender, EventArgs e)
        {
            // Leaving any button clears the hover, even when the pointer moves straight onto
            // another button, whose MouseEnter then sets it again.
            RibbonGallery.HoveredItem = null;
        }

        private void Gallery_SelectionChanged(object sender, EventArgs e)
        {
        }

        public int ScrollTop
        {
            // Scrolling shifts the inner container up, e.g. ScrollTop 120 sets Inside.Top to -120
            // so content from y 120 shows at the top.
            get { return -Inside.Top; }
            set { Inside.Top = -value; }
        }

        public int ScrollMax
        {
            // ScrollMax is the full content height and ScrollPage the visible height; RowHeight is
            // one row of buttons.
            get { return Inside.Height; }
        }

        public int ScrollPage
        {
            get { return ClientSize.Height; }
        }

        public int RowHeight
        {
            get { return ButtonSize.Height; }
        }

        protected Size ButtonSize
        {
            get
            {
                // Every button takes this one size from the gallery, which is why the grid rows
                // are uniform.
                return RibbonGallery.ButtonSize;
            }
        }

        internal RibbonGalleryButton[] Buttons
        {
            get { return m_buttons; }
        }

        public RibbonGalleryItemCollection Items
        {
            get
            {
                return RibbonGallery.Items;
            }
        }

        private RibbonGalleryButtonContainer Inside
        {
            get { return m_inside; }
        }

        public IRibbonGallery RibbonGallery
        {
            get { return m_RibbonGallery; }
        }

        internal override int IgnoredFaceBits
        {
            get
            {
                return 0xff;
            }
        }

        /// <summary>
        /// These appearance properties pass straight through to the base but are kept out of the
        /// property grid and of designer serialization.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public ObriRex.ActionSet.Controls.ActionScreenTip ScreenTip
        {
            get
            {
                return base.ScreenTip;
            }
            set
            {
                base.ScreenTip = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]       
        public bool Visible
        {
            get
            {
                return base.Visible;
            }
            set
            {
                base.Visible = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]       
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]       
        public override Image BackgroundImage
        {
            get
            {
                return base.BackgroundImage;
            }
            set
            {
                base.BackgroundImage = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]       
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override RightToLeft RightToLeft
        {
            get
            {
                return base.RightToLeft;
            }
            set
            {
                base.RightToLeft = value;
            }
        }
    }

    /// <summary>
    /// The surface that holds the buttons; RibbonGalleryInside sizes it to the content and moves it
    /// to scroll.
    /// </summary>
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    internal class RibbonGalleryButtonContainer : ObriRex.ActionSet.Controls.ContainerWithBackground
    {
        public RibbonGalleryButtonContainer()
        {
        }

        internal override int IgnoredFaceBits
        {
            get
            {
                return 0xff;
            }
        }
    }

    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    internal class RibbonGalleryButton : RibbonButton
    {
        private RibbonGalleryItem m_assignedItem;
        private bool m_isSelected = false;

        public RibbonGalleryButton()
        {
            // The image sits above the text; GetImageRect and GetTextRect split the button into
            // those two bands.
            ImageAlign = ImageAlignment.Top;
            // With CacheText the control keeps its own copy of Text rather than reading it back
            // from the window handle.
            SetStyle(ControlStyles.CacheText, true);
        }

        internal override ObriRex.ActionSet.RibbonUI.Elements.Background RetrieveBackground()
        {
            return new ObriRex.ActionSet.RibbonUI.Elements.GalleryButtonBackground();
        }

        internal override void SetState(ObriRex.ActionSet.Common.ControlState s, bool animated)
        {
            // The animated flag is ignored; the state's numeric value becomes the face index
            // directly.
            SetFaceIndex((int)s);
        }

        internal override ObriRex.ActionSet.Common.ParagraphFormat GetTextParagraphFormat()
        {
            // Text is centred horizontally, starts at the top and is trimmed with an ellipsis when
            // it does not fit.
            return new ObriRex.ActionSet.Common.ParagraphFormat(ObriRex.ActionSet.Common.ParagraphAlignment.Center,
                ObriRex.ActionSet.Common.ParagraphVerticalAlignment.Top, true, false, System.Drawing.StringTrimming.EllipsisCharacter, null);
        }

        protected override Rectangle GetImageRect()
        {
            if (Image == null)
                return Rectangle.Empty;

            // Works inside the border: the top band is the image height plus 5 pixels across the
            // full inner width, and the image is centred in that band.
            Rectangle rect = Background.Border.SubtractFromRect(ClientRectangle);

            Rectangle bounds = new Rectangle(rect.Location, new Size(rect.Width, (Image.Size.Height)) + new Size(0, 5));

            return ObriRex.ActionSet.Common.CommonProcs.CenterRectInRect(bounds, Image.Size);
        }

        protected override Rectangle GetTextRect()
        {
            Rectangle rect = Background.Border.SubtractFromRect(ClientRectangle);

            if (Image == null)
                return rect;

            // Text goes below the image band, e.g. an inner height of 56 with a 32-pixel image
            // gives a text area starting at y 37 and 19 pixels tall.
            return new Rectangle(rect.Left, (Image.Height +5 ), rect.Width, rect.Height - Image.Height - 5);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Leaving the button drops it back to the Default face.
            SetState(ControlState.Default, false);
        }

        public RibbonGalleryItem AssignedItem
        {
            get { return m_assignedItem; }
            set { m_assignedItem = value; }
        }

        public bool IsSelected
        {
            get { return m_isSelected; }
            set
            {
                m_isSelected = value;

                // Reapplies CurrentState through SetState so the face index is set again after the
                // selection flag changes.
                SetState(CurrentState, false);
            }
        }
    }
}
