using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;


namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Represents an item inside a task panel group
	/// </summary>	
	[Serializable(), ToolboxItem(false), DesignTimeVisible(false)]
	public class TaskPanelItem : Component
	{
		#region Private Members

		/// <summary>
		/// The defaults below must match the DefaultValue attributes on the properties, or the
		/// designer will serialize or drop values wrongly.
		/// </summary>
		private Image m_Image = null;
		private string m_Text = "Task item";
		private string m_Description = "Task item description";
		private object m_Tag = null;
		/// <summary>
		/// Hit region set by the owning panel when it lays out items; it stays null until then.
		/// </summary>
		private Region _region;

		#endregion
       

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the class.
		/// </summary>
		public TaskPanelItem()
		{
		}


		/// <summary>
		/// Initializes a new instance of the class.
		/// </summary>
		/// <param name="item"></param>
		public TaskPanelItem(TaskPanelItem item)
		{
			// Copies image, text and description only; Tag, Region and event handlers are not
			// carried over.
			this.m_Image = item.Image;
			this.m_Text = item.Text;
			this.m_Description = item.Description;
		}


		/// <summary>
		/// Initializes a new instance of the class.
		/// </summary>
		/// <param name="image"></param>
		/// <param name="text"></param>
		/// <param name="description"></param>
		public TaskPanelItem(Image image, string text, string description)
			: this()
		{
			m_Image = image;
			m_Text = text;
			m_Description = description;
		}


		#endregion


		#region Events

		internal event EventHandler Invalidate;
		internal event EventHandler InvalidateImage;

		/// <summary>
		/// Fires when the item is clicked
		/// </summary>
		[CategoryAttribute("Behavior")]
		public event EventHandler Click;
		/// <summary>
		/// Lets the panel raise Click from its own mouse handling, since Click has no public
		/// raiser.
		/// </summary>
		internal void InvokeClick()
		{
			if(Click != null)
				Click(this, EventArgs.Empty);
		}

		#endregion


		#region Event invokers

		/// <summary>
		/// Called when the item should be redrawn with the applied changes
		/// </summary>
		protected virtual void OnInvalidate()
		{
			if (Invalidate != null)
			{
				Invalidate(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Called when the item should be redrawn with the applied changes
		/// </summary>
		protected virtual void OnInvalidateImage()
		{
			// Check for invoker of null. Control might not be displayed.
			if (InvalidateImage != null)
			{
				InvalidateImage(this, EventArgs.Empty);
			}
		}

		#endregion


		#region Properties

		/// <summary>
		/// Returns or sets the item image
		/// </summary>
		[DefaultValue(null), DescriptionAttribute("The item image."), CategoryAttribute("Appearance")]
		public Image Image
		{
			get { return m_Image; }
			set
			{
				m_Image = value;
				// Image changes raise InvalidateImage rather than Invalidate, so listeners can
				// react to image size separately from a plain redraw.
				this.OnInvalidateImage();
			}
		}
		/// <summary>
		/// Designer reset hook; unlike the Image setter it raises Invalidate, not InvalidateImage.
		/// </summary>
		private void ResetImage()
		{
			m_Image = null;
			this.OnInvalidate();
		}

		/// <summary>
		/// Gets or sets the item text.
		/// </summary>
		[DefaultValue("Task item"), DescriptionAttribute("The item text."), CategoryAttribute("Appearance")]
		public string Text
		{
			get { return m_Text; }
			set
			{
				m_Text = value;
				this.OnInvalidate();
			}
		}

		/// <summary>
		/// Text set for the item description
		/// </summary>
		[DefaultValue("Task item description"), DescriptionAttribute("The item description."), CategoryAttribute("Appearance")]
		public string Description
		{
			get { return m_Description; }
			set
			{
				m_Description = value;
				this.OnInvalidate();
			}
		}
        
		/// <summary>
		/// Gets/Sets the object that contains data associated with the item
		/// </summary>
		[DefaultValue(null), DescriptionAttribute("Gets or sets the object that contains data associated with the item."), TypeConverter(typeof(StringConverter)), CategoryAttribute("Data")]
		public object Tag
		{
			get { return m_Tag; }
			set { m_Tag = value; }
		}

		/// <summary>
		/// Hidden from the property grid because it is layout state, not a setting.
		/// </summary>
		[Browsable(false)]
		internal Region Region
		{
			get { return _region; }
			set { _region = value; }
		}

		#endregion
	}
}
