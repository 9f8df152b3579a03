using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace ObriRex.EntrySet.Design
{
	/// <summary>
	/// This control provides the interface for the SliderUIEditor class to receive the
	/// slide value.
	/// </summary>
	[System.ComponentModel.DesignTimeVisible( false ),
	System.ComponentModel.ToolboxItem( false )]
	internal class SliderUIEditorCtrl : System.Windows.Forms.UserControl
	{
		#region Private variables.

		/// <summary>
		/// IWindowsFormsEditorService instance.
		/// </summary>
		private System.Windows.Forms.Design.IWindowsFormsEditorService m_EditorService;

		/// <summary>
		/// Track bar control.
		/// </summary>
		private System.Windows.Forms.TrackBar trackBar;

		/// <summary>
		/// Old value.
		/// </summary>
		private int m_OldValue;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private object m_context = null;
		private string m_propertyName = string.Empty;
		#endregion

		#region Constructor.

		/// <summary>
		/// Default constructor.
		/// </summary>
		public SliderUIEditorCtrl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Custom constructor.
		/// </summary>
		/// 
		/// <param name="editorService">
		/// IWindowsFormsEditorService object.
		/// </param>
		/// <param name="context">
		/// ITypeDescriptorContext object.
		/// </param>
		/// <param name="propertyName">
		/// Property name, for which this UI is being shown.
		/// </param>
		public SliderUIEditorCtrl( IWindowsFormsEditorService editorService,
			ITypeDescriptorContext context, string propertyName )
			: this()
		{
			m_EditorService = editorService;
			m_context = context.Instance;
			m_propertyName = propertyName;

			this.BackColor = SystemColors.Control;
			trackBar.BackColor = SystemColors.Control;
			btnCancel.BackColor = SystemColors.Control;
			btnOK.BackColor = SystemColors.Control;
		}

		#endregion

		#region Protected methods.

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.trackBar = new System.Windows.Forms.TrackBar();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.trackBar)).BeginInit();
			this.SuspendLayout();
			// 
			// trackBar
			// 
			this.trackBar.Dock = System.Windows.Forms.DockStyle.Top;
			this.trackBar.Location = new System.Drawing.Point(0, 0);
			this.trackBar.Maximum = 100;
			this.trackBar.Name = "trackBar";
			this.trackBar.Size = new System.Drawing.Size(208, 45);
			this.trackBar.TabIndex = 0;
			this.trackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBar.ValueChanged += new System.EventHandler(this.trackBar_ValueChanged);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(112, 32);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(16, 32);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// SliderUIEditorCtrl
			// 
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.trackBar);
			this.Name = "SliderUIEditorCtrl";
			this.Size = new System.Drawing.Size(208, 64);
			((System.ComponentModel.ISupportInitialize)(this.trackBar)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Public properties.

		/// <summary>
		/// Get/Set: Returns/Sets slider value.
		/// </summary>
		public double Value
		{
			get
			{
				// The track bar runs 0..100, so the value is its position over 100, in the range 0
				// to 1; for example 37 gives 0.37.
				if( trackBar.Value == 0 ) return 0;
				else return( trackBar.Value / 100.0 );
			}
			set
			{
				// The cast truncates, so 0.379 becomes 37. Values above 1 or below 0 fall outside
				// the track bar range, which TrackBar rejects with an exception.
				trackBar.Value = (int)( value * 100 );
				// Kept so Cancel can restore the value the drop-down opened with.
				m_OldValue = trackBar.Value;
			}
		}

		#endregion

		#region Private methods.

		/// <summary>
		/// Track bar event handler.
		/// </summary>
		private void trackBar_ValueChanged( object sender, System.EventArgs e)
		{
			// Only a component implementing ISliderUIEditorConsumer receives live updates while
			// the slider moves; any other instance gets nothing.
			if( m_context is ISliderUIEditorConsumer )
			{
				double val = 0;
				if( trackBar.Value != 0 )
					val = ( trackBar.Value / 100.0 );

				( (ISliderUIEditorConsumer)m_context ).ReturnSliderValue( val,
					m_propertyName );	
			}
		}

		/// <summary>
		/// Button click event handler.
		/// </summary>
		private void btnCancel_Click( object sender, EventArgs e )
		{
			// Restoring the position raises ValueChanged again, which sends the old value back to
			// the consumer before the drop-down closes.
			trackBar.Value = m_OldValue;
			if( m_EditorService != null )
				m_EditorService.CloseDropDown();
		}

		/// <summary>
		/// Button click event handler.
		/// </summary>
		private void btnOK_Click( object sender, EventArgs e )
		{
			if( m_EditorService != null )
				m_EditorService.CloseDropDown();
		}

		#endregion
	}
}
