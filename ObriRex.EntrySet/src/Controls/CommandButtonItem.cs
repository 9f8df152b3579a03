using System;
using System.ComponentModel;
using System.Drawing;
namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Represents a command button item with text, image and an associated object.
	/// </summary>
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	[Serializable]
	public class CommandButtonItem
	{
		/// <summary>
		/// Kept only by the parameterless constructor; every other constructor replaces it.
		/// </summary>
		private string m_Text = "Command text";
		private Image m_Image;
		private object m_Tag;

		/// <summary>
		/// Creates and initializes an instance of the CommandButtonItem.
		/// </summary>
		public CommandButtonItem() : base()
		{
		}

		/// <summary>
		/// Creates and initializes an instance of the CommandButtonItem.
		/// </summary>
		/// <param name="text">Text to display next to command button image.</param>
		/// <param name="image">Image to display next to command button text.</param>
		/// <param name="tag">Object associated with the command button item.</param>
		public CommandButtonItem( string text, Image image, object tag) : base()
		{
			m_Text = text;
			m_Image = image;
			m_Tag = tag;
		}

		/// <summary>
		/// Creates and initializes an instance of the CommandButtonItem.
		/// </summary>
		/// <param name="text">Text to display next to command button image.</param>
		/// <param name="tag">Object associated with the command button item.</param>
		public CommandButtonItem( string text, object tag) : base()
		{
			m_Text = text;
			m_Tag = tag;
		}

		/// <summary>
		/// Creates and initializes an instance of the CommandButtonItem.
		/// </summary>
		/// <param name="text">Text to display next to command button image.</param>
		/// <param name="image">Image to display next to command button text.</param>
		public CommandButtonItem( string text, Image image  ) : base()
		{
			m_Text = text;
			m_Image = image;
		}

		/// <summary>
		/// Creates and initializes an instance of the CommandButtonItem.
		/// </summary>
		/// <param name="text">Text to display next to command button image.</param>
		public CommandButtonItem( string text ) : base()
		{
			m_Text = text;
		}

		#region Events

		/// <summary>
		/// Occurs when the command button item is clicked.
		/// </summary>
		public event EventHandler Click;

		/// <summary>
		/// Raises the Click event.
		/// </summary>
		protected virtual void OnClick( object sender, EventArgs e )
		{
			// With no subscribers, clicking does nothing.
			if (Click != null)
				Click( sender, e );
		}

		/// <summary>
		/// Lets code in this assembly raise Click while OnClick stays protected; sender is passed
		/// through unchanged.
		/// </summary>
		internal void FireOnClick(object sender, EventArgs e)
		{
			OnClick(sender, e);
		}

		#endregion

		/// <summary>
		/// Gets or sets the text to display next to command button image.
		/// </summary>
		[Localizable(true)]
		public string Text
		{
			// Localizable, so a localized form reads this text from its resources.
			get { return m_Text; }
			set { m_Text = value; }
		}

		/// <summary>
		///  Gets or sets an object associated with this CommandButtonItem.
		/// </summary>
		[TypeConverter(typeof(StringConverter))]
		public object Tag
		{
			// The StringConverter means the designer edits Tag as a string.
			get { return m_Tag; }
			set { m_Tag = value; }
		}

		/// <summary>
		/// Gets or sets an Image associated with this CommandButtonItem.
		/// </summary>
		public Image Image
		{
			get { return m_Image; }
			set { m_Image = value; }
		}

		/// <summary>
		/// Resets the command button image to its default value.
		/// </summary>
		protected void ResetImage()
		{
			// Found by name as the reset method for Image; null is the default, so nothing is
			// serialized after a reset.
			m_Image = null;
		}
	}
}
