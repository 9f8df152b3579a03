/*
 * A user control that holds one multiline text box filling its area and reports every text change
 * as MultilineStringChanged. MultilineString reads and writes that box's text directly.
 * InitializeComponent sets the control's size and loads an image list from resources; the
 * constructor then adds the text box in code.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ObriRex.EntrySet.Design
{
	[System.ComponentModel.ToolboxItem( false ), System.ComponentModel.DesignTimeVisible(false)]
	internal class MultilineStringEditor : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.ImageList m_toolbarImages;
		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.TextBox m_textBox;
		public MultilineStringEditor()
		{
			InitializeComponent();

			m_textBox = new TextBox();
			m_textBox.Name = "m_textBox";
			m_textBox.Multiline = true;
			m_textBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			m_textBox.TabIndex = 1;
			m_textBox.Text = "";
			m_textBox.TextChanged+=new EventHandler(m_textBox_TextChanged);
			this.Controls.Add(m_textBox);
			m_textBox.Location= new Point(0,0);
			// Sized to the client area left by the 360 by 248 size set in InitializeComponent and
			// anchored on all four sides, so it keeps filling the control as it is resized.
			m_textBox.Size = new Size(this.ClientSize.Width,this.ClientSize.Height);
			m_textBox.ScrollBars=ScrollBars.Both;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MultilineStringEditor));
			this.m_toolbarImages = new System.Windows.Forms.ImageList(this.components);
			// 
			// m_toolbarImages
			// 
			this.m_toolbarImages.ImageSize = new System.Drawing.Size(27, 27);
			this.m_toolbarImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_toolbarImages.ImageStream")));
			this.m_toolbarImages.TransparentColor = System.Drawing.Color.Silver;
			// 
			// MultilineStringEditor
			// 
			this.Name = "MultilineStringEditor";
			this.Size = new System.Drawing.Size(360, 248);
		}
		#endregion

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// The text box takes the control's ForeColor when the control loads; a later change to
			// ForeColor is not copied.
			m_textBox.ForeColor=this.ForeColor;
		}

		private void m_textBox_TextChanged(object sender, EventArgs e)
		{
			// Passes the text box's own EventArgs on with this editor as sender; the null check
			// covers having no subscribers, since Delegate.Remove leaves the field null once the
			// last handler is removed.
			if(m_MultilineStringChanged!=null)
				m_MultilineStringChanged(this,e);
		}
		public string MultilineString 
		{ 
			
			get{return m_textBox.Text;}
			set{m_textBox.Text=value;}
 
		}

		private EventHandler m_MultilineStringChanged;

		/// <summary>
		/// Backed by the m_MultilineStringChanged field; raised on every text change, including
		/// changes made through MultilineString.
		/// </summary>
		public event EventHandler MultilineStringChanged
		{
			add{m_MultilineStringChanged= (EventHandler)System.Delegate.Combine(m_MultilineStringChanged,value);}
			remove{m_MultilineStringChanged= (EventHandler)System.Delegate.Remove(m_MultilineStringChanged,value);}
 
		
		}
	}
}
