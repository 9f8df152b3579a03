using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// These attributes keep the item out of the toolbox and stop the designer from treating it as
	/// a component on the form.
	/// </summary>
	[Serializable()]
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	public class CommandButtonItem
	{
		/// <summary>
		/// With the parameterless constructor, an item starts with this placeholder text and has no
		/// image or tag.
		/// </summary>
		string m_Text = "Command text";
		Image m_Image = null;
		object m_Tag = null;

		public CommandButtonItem()
		{
		}

		/// <summary>
		/// Creates an instance of the CommandButtonItem.
		/// </summary>
		/// <param name="text">The command item text.</param>
		/// <param name="image">The command item image.</param>
		/// <param name="tag">An object containing additional data about the command item.</param>
		public CommandButtonItem(string text, Image image, object tag)
		{
			m_Text = text;
			m_Image = image;
			m_Tag = tag;
		}

		/// <summary>
		/// Creates an instance of the CommandButtonItem.
		/// </summary>
		/// <param name="text">The command item text.</param>
		/// <param name="tag">An object containing additional data about the command item.</param>
		public CommandButtonItem(string text, object tag)
		{
			m_Text = text;
			m_Tag = tag;
		}

		/// <summary>
		/// Creates an instance of the CommandButtonItem.
		/// </summary>
		/// <param name="text">The command item text.</param>
		/// <param name="image">The command item image.</param>
		public CommandButtonItem(string text, Image image)
		{
			m_Text = text;
			m_Image = image;
		}

		/// <summary>
		/// Creates an instance of the CommandButtonItem.
		/// </summary>
		/// <param name="text">The command item text.</param>
		public CommandButtonItem(string text)
		{
			m_Text = text;
		}

		/// <summary>
		/// Any subscriber receives the sender passed to FireOnClick, not necessarily this item.
		/// </summary>
		private EventHandler m_ClickHandler;

		public event EventHandler Click
		{
			// Synchronized accessors lock on this instance, so subscribing from several threads
			// does not lose handlers.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				m_ClickHandler += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				m_ClickHandler -= value;
			}
		}

		/// <summary>
		/// Nothing happens when there are no subscribers. Derived classes override this method to
		/// react to a click.
		/// </summary>
		protected virtual void OnClick(object sender, EventArgs e)
		{ 
			if(m_ClickHandler != null)
				m_ClickHandler(sender,e);
		}

		/// <summary>
		/// Library code raises the event through this method because OnClick is protected.
		/// </summary>
		internal void FireOnClick(object sender, EventArgs e)
		{
			OnClick(sender,e);
		}

		/// <summary>
		/// Gets or sets the text for the command item.
		/// </summary>
		public string Text { get { return m_Text; } set { m_Text = value;} }

		/// <summary>
		/// Gets or sets an object for additional user data for the command item.
		/// </summary>
		[TypeConverter(typeof(StringConverter))]
		public object Tag { get { return m_Tag; } set { m_Tag = value; } 
		}

		/// <summary>
		/// Gets or sets an image to display for the command item.
		/// </summary>
		public Image Image { get { return m_Image; } set { m_Image = value; }
		}


		/// <summary>
		/// Resets command item image.
		/// </summary>
		protected void ResetImage() { m_Image = null; }

	};
}
