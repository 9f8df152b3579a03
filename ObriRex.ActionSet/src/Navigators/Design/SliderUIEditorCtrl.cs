/*
 * Provides the drop-down slider UI used to edit a 0 to 1 double property, such as hue shift or
 * saturation. Each track bar movement is pushed at once to the edited component through
 * ISliderUIEditorConsumer.ReturnSliderValue, so the change shows while the user drags. OK closes
 * the drop-down and writes the final value through the component's property descriptor. Cancel
 * restores the value recorded when Value was last set. A strip under the track bar previews the
 * range of colors for the edited property.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using ObriRex.ActionSet.Common;

namespace ObriRex.ActionSet.Navigators.Design
{
	#region Value Setter User Control

	/// <summary>
	/// Drawn UI that gets inserted into the Drop Down Editor
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	internal class SliderUIEditorCtrl : UserControl
	{
		private string m_propertyName = String.Empty;
		private IWindowsFormsEditorService m_EditorService;
		private TrackBar trackBar;
		private int m_OldValue;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.ComponentModel.Component m_context;
		private System.Windows.Forms.Label label1;

		public SliderUIEditorCtrl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public SliderUIEditorCtrl(IWindowsFormsEditorService editorService, ITypeDescriptorContext context, string propertyName) : this()
		{
			m_EditorService = editorService;
			// The context's instance must be a Component, or this cast throws.
			m_context = (Component)context.Instance;
			m_propertyName = propertyName;
			
			//Set colors
			this.BackColor = SystemColors.Control;
			this.trackBar.BackColor = SystemColors.Control;
			this.btnCancel.BackColor = SystemColors.Control;
			this.btnOK.BackColor = SystemColors.Control;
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
			this.trackBar = new System.Windows.Forms.TrackBar();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.trackBar)).BeginInit();
			this.SuspendLayout();
			// 
			// trackBar
			// 
			this.trackBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.trackBar.Location = new System.Drawing.Point(0, 0);
			this.trackBar.Maximum = 100;
			this.trackBar.Name = "trackBar";
			this.trackBar.Size = new System.Drawing.Size(227, 45);
			this.trackBar.TabIndex = 0;
			this.trackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBar.ValueChanged += new System.EventHandler(this.trackBar_ValueChanged);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(122, 36);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 25);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(26, 36);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 25);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.Location = new System.Drawing.Point(13, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(200, 8);
			this.label1.TabIndex = 3;
			this.label1.Paint += new System.Windows.Forms.PaintEventHandler(this.label1_Paint);
			// 
			// SliderUIEditorCtrl
			// 
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.trackBar);
			this.Name = "SliderUIEditorCtrl";
			this.Size = new System.Drawing.Size(227, 64);
			((System.ComponentModel.ISupportInitialize)(this.trackBar)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Public Properties

		public double Value
		{
			get
			{
				double val;
				if (trackBar.Value == 0)
				{
					val = 0.0;
					return val;
				}
				val = (double)trackBar.Value / 100.0;
				return val;
			}
			set
			{
				// The track bar runs from 0 to 100, so the value is scaled by 100 and truncated:
				// 0.375 becomes 37. Values outside 0 to 1 fall outside the track bar's range, and
				// the TrackBar rejects them with an exception.
				trackBar.Value = (int)(value * 100);
				//Need this to restore the original value if the user presses cancel.
				m_OldValue = trackBar.Value;
			}
		}
		#endregion

		#region Private Events
		/// <summary>
		/// Raised for every change, including ones made by the Value setter and by Cancel, so the
		/// consumer always receives the current position as a fraction, for example 37 becomes
		/// 0.37.
		/// </summary>
		private void trackBar_ValueChanged(object sender, EventArgs e)
		{
			if (m_context is ISliderUIEditorConsumer)
			{
				double val = 0.0;
				if (trackBar.Value == 0)
					{
						((ISliderUIEditorConsumer)m_context).ReturnSliderValue(0.0, m_propertyName);
						return;
					}
				val = (double)trackBar.Value / 100.0;
				((ISliderUIEditorConsumer)m_context).ReturnSliderValue(val, m_propertyName);
			}
			return;
		}

		#endregion



		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Resetting the track bar fires ValueChanged, which pushes the old value back to the
			// consumer before the drop-down closes.
			trackBar.Value = m_OldValue;
			if (m_EditorService != null)
			{
				m_EditorService.CloseDropDown();
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (m_EditorService != null)
			{
				m_EditorService.CloseDropDown();
			}
			if (m_context is ISliderUIEditorConsumer)
			{
				// The final value goes through the property descriptor by name, not through
				// ReturnSliderValue, and only when the component is a slider consumer.
				PropertyDescriptor prop = TypeDescriptor.GetProperties(m_context)[m_propertyName];
				prop.SetValue(m_context, trackBar.Value / 100.0);
			}
			return;
		}

		private void label1_Paint( object sender, PaintEventArgs e )
		{
			Color baseColor = Color.FromArgb(59,89,130);
			int x = 0;
			
			// Each color strip is a hundredth of the label width, at least 1 pixel wide; a
			// 200-pixel label gives 2-pixel strips, and a label under 100 pixels gives 1-pixel
			// strips.
			int w = (int)Math.Floor(this.label1.Width / 100.0);
			if (w < 1)
				w = 1;
			
			//Paint the hue shift
			if (this.m_propertyName.ToLower().IndexOf("hue") != -1)
			{
				for (double i = 0.0; i <= 1.0; i += 0.01)
				{
					Color c = ObriRex.ActionSet.Common.DrawUtils.AlterColor(baseColor, i, VisualManager.Instance.Saturation);
					Brush b = new SolidBrush(c);
					e.Graphics.FillRectangle(b, x, 0, w, this.label1.Height);
					b.Dispose();
					x += w;
				}
			}
			else  //Paint the Saturation shift
			{
				for (double i = 0.0; i <= 1.0; i += 0.01)
				{
					Color c = ObriRex.ActionSet.Common.DrawUtils.AlterColor(baseColor, VisualManager.Instance.HueShift, i);
					Brush b = new SolidBrush(c);
					e.Graphics.FillRectangle(b, x, 0, w, this.label1.Height);
					b.Dispose();
					x += w;
				}
			}
		}
	}
	#endregion
}
