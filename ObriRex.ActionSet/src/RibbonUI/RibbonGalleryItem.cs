/*
 * Holds a gallery entry's text, image and caller data. Changing the text or the image raises
 * PropertyChanged, on every set and even when the value is the same; changing Tag raises nothing.
 * The parameterless constructor gives the text "Gallery Item", with no image and no tag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using ObriRex.ActionSet.RibbonUI.Design;

namespace ObriRex.ActionSet.RibbonUI
{
	/// <summary>
	/// An entry of a gallery: its image with its text under it.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public class RibbonGalleryItem : Component
	{
		private string m_Text;
		private Image m_Image;
		private object m_Tag;

		/// <summary>
		/// Occurs when the text or the image has changed.
		/// </summary>
		public event EventHandler PropertyChanged;

		public RibbonGalleryItem()
			: this("Gallery Item", null, null)
		{
		}

		public RibbonGalleryItem(string text, Image image, object tag)
		{
			m_Text = text;
			m_Image = image;
			m_Tag = tag;
		}

		[Category("Appearance")]
		[Localizable(true)]
		public string Text
		{
			get { return m_Text; }
			set
			{
				m_Text = value;
				OnPropertyChanged();
			}
		}

		[Category("Appearance"), DefaultValue(null)]
		[Editor(typeof(RibbonImageEditor), typeof(UITypeEditor))]
		public Image Image
		{
			get { return m_Image; }
			set
			{
				m_Image = value;
				OnPropertyChanged();
			}
		}

		[Category("Data"), DefaultValue(null)]
		[TypeConverter(typeof(StringConverter))]
		public object Tag
		{
			get { return m_Tag; }
			set { m_Tag = value; }
		}

		private void OnPropertyChanged()
		{
			if (PropertyChanged != null)
				PropertyChanged(this, EventArgs.Empty);
		}
	}
}
