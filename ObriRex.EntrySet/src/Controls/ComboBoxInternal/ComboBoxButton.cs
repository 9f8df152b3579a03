/*
 * Drop-down button drawn on an image background. Three images loaded once for the type feed a
 * per-instance NiceImageButtonBackground, which RetrieveBackground returns so the base class
 * paints it by state. While DropDown is set, each mouse up, enter and leave runs the base state
 * change and then forces Pushed without animation. Painting adds a one-pixel border, with its
 * corner pixels left out, and a two-pixel-thick V arrow unless DrawStandardIcon is off.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.ComponentModel;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Controls.ComboBoxInternal
{
	/// <summary>
	/// Internal class that represents the combobox button.
	/// </summary>
    [System.ComponentModel.DesignTimeVisible(false)]
    [System.ComponentModel.ToolboxItem(false)]
    internal class ComboBoxButton : ObriRex.EntrySet.Common.ControlWithBackground
	{
		private ObriRex.EntrySet.Common.NiceImageButtonBackground m_Background;

        private static Image m_Image;

        private static Image m_ImageHovered,
            m_ImagePushed;

        /// <summary>
        /// Runs once for the type, so every button shares these three images.
        /// </summary>
        static ComboBoxButton()
        {
            m_Image = ObriRex.EntrySet.Common.ImageStore.Instance.GetImage("dropdown");
            m_ImageHovered = ObriRex.EntrySet.Common.ImageStore.Instance.GetImage("offButtonBgHover");
            m_ImagePushed = ObriRex.EntrySet.Common.ImageStore.Instance.GetImage("offButtonBgPushed");
        }

        /// <summary>
        /// While true, mouse up, enter and leave all end with the state forced to Pushed, so the
        /// button stays pressed whatever the pointer does.
        /// </summary>
        internal bool DropDown;

        internal bool DrawStandardIcon = true;

		/// <summary>
		/// Constructor of the ComboBoxButton class.
		/// </summary>
		public ComboBoxButton() : base()
		{
			// Built per instance from the shared images; RetrieveBackground hands this object to
			// the base class, which caches it as its background.
			m_Background = new ObriRex.EntrySet.Common.NiceImageButtonBackground(m_Image, m_ImageHovered, m_ImagePushed);
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(Region != null)
				{
					Region.Dispose();
				}
				m_Background = null;
			}
			base.Dispose (disposing);
		}

		protected override ObriRex.EntrySet.Lists.Background RetrieveBackground()
		{
			return m_Background;
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
            // The base handler has already moved the state to Hovered or Default with animation;
            // this call puts it back to Pushed at once.
            if (DropDown)
                this.SetState(ObriRex.EntrySet.Lists.ControlState.Pushed, false);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
            if (this.Disposing)
                return;

            base.OnPaint(e);

            // With the icon off only the background painted by the base class remains;
            // SpinEditBoxButton relies on this to draw its own glyphs.
            if (!DrawStandardIcon)
                return;

			// draw dropdown arrow
            Pen p = new Pen(Color.FromArgb(75, 86, 111));

			// top border
            e.Graphics.DrawLine(p, 1, 0, this.Width - 2, 0);

			// left border
            e.Graphics.DrawLine(p, 0, 1, 0, this.Height - 2);

			// bottom border
            e.Graphics.DrawLine(p, 1, this.Height - 1, this.Width - 2, Height - 1);

			// right border
            e.Graphics.DrawLine(p, this.Width - 1, 1, this.Width - 1, Height - 2);

			// draw the arrow
            p.Color = Color.FromArgb(77, 97, 133);

            // The arrow is centred on the control's area, so a partial repaint does not move it.
            // Four lines make a V two pixels thick. With a control of 16×16 the tip
            // is at (8,10).
            e.Graphics.DrawLine(p, this.Width / 2 - 3,
                this.Height / 2 - 1,
                this.Width / 2,
                this.Height / 2 + 2);

            e.Graphics.DrawLine(p, this.Width / 2 - 3,
                this.Height / 2 - 2,
                this.Width / 2,
                this.Height / 2 + 1);

            e.Graphics.DrawLine(p, this.Width / 2 + 3,
                this.Height / 2 - 1,
                this.Width / 2,
                this.Height / 2 + 2);

            e.Graphics.DrawLine(p, this.Width / 2 + 3,
                this.Height / 2 - 2,
                this.Width / 2,
                this.Height / 2 + 1);

            p.Dispose();
            p = null;

		}

		protected override void OnMouseEnter(EventArgs e)
		{
            base.OnMouseEnter(e);
            if (DropDown)
                this.SetState(ObriRex.EntrySet.Lists.ControlState.Pushed, false);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
            base.OnMouseLeave(e);
            if(DropDown)
                this.SetState(ObriRex.EntrySet.Lists.ControlState.Pushed, false);
		}

		/// <summary>
		/// Gets the background image.
		/// </summary>
		[Description("Get or set the basic image. If null nothing is painted by default.")]		
		[Category("Appearance")]
		[DefaultValue((string)null)]
		public Image Image
		{
			// Returns the shared image loaded in the static constructor; the property has no
			// setter.
			get
			{
				return m_Image;
			}
		}

		/// <summary>
		/// Gets the hovered background image.
		/// </summary>
        [DefaultValue((string)null)]
        [Description("Get or set the hovered image.")]
		[Category("Appearance")]
		public Image ImageHovered
		{
			get
			{
				return m_ImageHovered;
			}
		}

		/// <summary>
		/// Gets the pushed background image.
		/// </summary>
        [DefaultValue((string)null)]
        [Description("Get or set the pushed image.")]
		[Category("Appearance")]
		public Image ImagePushed
		{
			get
			{
				return m_ImagePushed;
			}
		}

        /// <summary>
        /// Hides Control.CanFocus rather than overriding it, so only references typed as
        /// ComboBoxButton see false.
        /// </summary>
        public bool CanFocus
        {
            get
            {
                return false;
            }
        }
	}
}
