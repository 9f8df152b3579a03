using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;

namespace ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design
{
	/// <summary>
	/// This class is a custom class provided to show a custom interface in VisualDesigner designer
	/// </summary>
	[ToolboxItem(false)]	//The class will not be visible in Toolbox
	[DesignTimeVisible(false)] //The class will not be visible in designer
	[Serializable]
	internal class ImageRadioButton: RadioButton
	{
    	private Image m_ImageChecked;
		private Image m_ImageUnchecked;
		private Image m_ImageHover;

		private bool m_MouseHover;

		/// <summary>
		/// Default Constructor which loads the images for checked and unchecked state
		/// and turns on double buffering and transparent back color
		/// </summary>
		public ImageRadioButton()
			:base()
		{
			// Neither stream is closed here; Image.FromStream requires its stream to stay open for
			// the life of the image.
			Stream radioCheckStream=VisualExtenderDesigner.GetResourceStream("CheckBox2.png");
			Stream radioUnCheckStream=VisualExtenderDesigner.GetResourceStream("CheckBox1.png");

			m_ImageChecked=Image.FromStream(radioCheckStream);
			m_ImageUnchecked=Image.FromStream(radioUnCheckStream);
			// With no hover image the hover branch in OnPaint is skipped and the checked or
			// unchecked image is drawn.
			m_ImageHover=null;
			// Double buffering and a transparent back colour stop flicker when the image is
			// redrawn on every hover change.
			this.SetStyle(ControlStyles.DoubleBuffer,true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor,true);
		}

		/// <summary>
		/// Performs the painting of the control depending on whether it is checked or unchecked
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e)
		{
			// The base radio button is painted first and then covered by an image stretched to the
			// full control size.
			base.OnPaint (e);
			// The hover image is shown only while unchecked; a checked button keeps its checked
			// image under the mouse.
			if(this.m_MouseHover && m_ImageHover!=null && !this.Checked)
			{
				e.Graphics.DrawImage(ImageHover,0,0,this.Width,this.Height);
				return;
			}
			if(this.Checked)
				e.Graphics.DrawImage(ImageChecked,0,0,this.Width,this.Height);
			else
				e.Graphics.DrawImage(ImageUnchecked,0,0,this.Width,this.Height);
		}

		/// <summary>
		/// Override to refresh the image when the mouse enters control
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter (e);
			m_MouseHover=true;
			// Invalidate forces a repaint so the hover image appears at once.
			this.Invalidate();
		}

		/// <summary>
		/// Override to refresh the image when the mouse leaves control
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave (e);
			m_MouseHover=false;
			// Clearing the flag before repainting brings back the checked or unchecked image.
			this.Invalidate();
		}

		public Image ImageChecked
		{
			get{return m_ImageChecked;}
			// Each image setter repaints at once; a null checked or unchecked image is passed
			// straight to DrawImage on the next paint.
			set
			{
				m_ImageChecked=value;
				this.Invalidate();
			}
		}

		public Image ImageHover
		{
			get{return m_ImageHover;}
			set
			{
				m_ImageHover=value;
				this.Invalidate();
			}
		}

		public Image ImageUnchecked
		{
			get{return m_ImageUnchecked;}
			set
			{
				m_ImageUnchecked=value;
				this.Invalidate();
			}
		}
	}
}
