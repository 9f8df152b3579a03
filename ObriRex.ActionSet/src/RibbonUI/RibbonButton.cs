using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.RibbonUI.Design;
using ObriRex.ActionSet.RibbonUI.Elements;

namespace ObriRex.ActionSet.RibbonUI
{
	/// <summary>
	/// A ribbon button: an image with its text below it (large button) or beside it (small
	/// button), on the office button background.
	/// </summary>
	[ToolboxItem(true)]
	[DesignTimeVisible(true)]
	[ToolboxBitmap(typeof(RibbonButton), "Toolbox_ActionSetRibbon.bmp")]
	[Designer(typeof(RibbonButtonDesigner))]
	public class RibbonButton : RibbonImageButton
	{
		/// <summary>
		/// Below this height BestFit places the image beside the text.
		/// </summary>
		private const int LargeButtonMinHeight = 40;

		private ImageAlignment m_ImageAlign = ImageAlignment.BestFit;
		private Brush m_FilterBrush;

		public RibbonButton()
		{
		}

		internal override Background RetrieveBackground()
		{
			return new RibbonButtonBackground();
		}

		/// <summary>
		/// A brush painted over the button's face, tinting it (the contextual tab colour).
		/// </summary>
		internal Brush FilterBrush
		{
			get { return m_FilterBrush; }
			set { m_FilterBrush = value; }
		}

		/// <summary>
		/// Where the image stands against the text.
		/// </summary>
		[Category("Appearance"), DefaultValue(ImageAlignment.BestFit)]
		[Description("Gets or sets whether the image is drawn above the text or left of it.")]
		public ImageAlignment ImageAlign
		{
			get { return m_ImageAlign; }
			set
			{
				m_ImageAlign = value;
				Invalidate();
			}
		}

		/// <summary>
		/// True when the image stands above the text.
		/// </summary>
		private bool ImageOnTop
		{
			get
			{
				if (m_ImageAlign == ImageAlignment.BestFit)
					return Height >= LargeButtonMinHeight;
				return m_ImageAlign == ImageAlignment.Top;
			}
		}

		protected virtual Rectangle GetImageRect()
		{
			if (Image == null)
				return Rectangle.Empty;
			Rectangle inner = InnerRect;
			Size size = Image.Size;
			if (ImageOnTop)
				return new Rectangle(inner.Left + (inner.Width - size.Width) / 2, inner.Top + 2, size.Width, size.Height);
			return new Rectangle(inner.Left + 1, inner.Top + (inner.Height - size.Height) / 2, size.Width, size.Height);
		}

		protected override Rectangle GetTextRect()
		{
			Rectangle inner = InnerRect;
			if (Image == null)
				return inner;
			Rectangle img = GetImageRect();
			if (ImageOnTop)
				return new Rectangle(inner.Left, img.Bottom + 2, inner.Width, inner.Bottom - img.Bottom - 2);
			return new Rectangle(img.Right + 3, inner.Top, inner.Right - img.Right - 3, inner.Height);
		}

		internal override ParagraphFormat GetTextParagraphFormat()
		{
			if (ImageOnTop)
				return new ParagraphFormat(ParagraphAlignment.Center, ParagraphVerticalAlignment.Top, true, false, StringTrimming.EllipsisCharacter, null);
			return new ParagraphFormat(ParagraphAlignment.Left, ParagraphVerticalAlignment.Center, false, true, StringTrimming.EllipsisCharacter, null);
		}

		protected override void OnReloadAppearance()
		{
			base.OnReloadAppearance();
			ForeColor = VisualManager.Instance.ForeColor;
		}

		protected override void OnPaintFace(PaintEventArgs e, int faceIndex)
		{
			base.OnPaintFace(e, faceIndex);

			// Once the evaluation has ended only the plain face is shown.
			if (RuntimeEngine.EvalEnd)
				return;

			if (m_FilterBrush != null)
				e.Graphics.FillRectangle(m_FilterBrush, InnerRect);

			if (Image != null)
			{
				if (Enabled)
					e.Graphics.DrawImage(Image, GetImageRect());
				else
					e.Graphics.DrawImage(DrawUtils.AlterImage(Image, 0.0, 0.0), GetImageRect());
			}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			Invalidate();
		}

		protected override Size DefaultSize
		{
			get { return new Size(64, 78); }
		}
	}
}
