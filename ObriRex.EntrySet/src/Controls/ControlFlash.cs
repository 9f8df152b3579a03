using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;
using ObriRex.EntrySet.Common;
using LicenseKit;
namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Component that can be used to flash any property on a control.
	/// </summary>
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(ControlFlash), "EntrySet_Controls.bmp")]
	[DefaultProperty("")]
	[DefaultEvent("")]
	[Serializable]
	[LicenseProvider(typeof(EncryptedLicenseProvider))]
	[DefaultMember("")]
	public class ControlFlash : Component, ISupportInitialize
	{
		private Control m_Control;
		private NotifyThread m_FlashThread;
		private bool m_Flashing;
		/// <summary>
		/// Dotted path walked from the control: each segment before the last is read, and the last
		/// must be a Color property on the object reached.
		/// </summary>
		private string m_FlashProperty = "Style.BackColor";
		private Color m_FlashColor = Color.Red;
		private PropertyInfo m_Property;
		private object m_Instance;
		private Color m_BackColor;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Creates and initializes an instance of the FlashControl class.
		/// </summary>
		public ControlFlash( IContainer container )
		{
			ObriRex.EntrySet.Common.RuntimeEngine.Run(this.GetType(), this);
			container.Add(this);
			InitializeComponent();
		}

		/// <summary>
		/// Creates and initializes an instance of the FlashControl class.
		/// </summary>
		public ControlFlash()
		{
			ObriRex.EntrySet.Common.RuntimeEngine.Run(this.GetType(), this);
			InitializeComponent();
		}

		/// <summary>
		/// Creates and initializes an instance of the FlashControl class.
		/// </summary>
		/// <param name="control">Control to be flashed.</param>
		public ControlFlash( Control control )
		{
			// Constructors taking a control skip InitializeComponent, so components stays null and
			// Dispose has to check it.
			ObriRex.EntrySet.Common.RuntimeEngine.Run(this.GetType(), this);
			m_Control = control;
		}

		/// <summary>
		///  Creates and initializes an instance of the FlashControl class.
		/// </summary>
		/// <param name="control">Control to be flashed.</param>
		/// <param name="flashProperty">Full name of property to flash.</param>
		public ControlFlash( Control control, string flashProperty )
		{
			ObriRex.EntrySet.Common.RuntimeEngine.Run(this.GetType(), this);
			m_Control = control;
			m_FlashProperty = flashProperty;
		}

		/// <summary>
		///  Creates and initializes an instance of the FlashControl class.
		/// </summary>
		/// <param name="control">Control to be flashed.</param>
		/// <param name="flashProperty">Full name of property to flash.</param>
		/// <param name="flashColor">Color to flash.</param>
		public ControlFlash( Control control, string flashProperty, Color flashColor )
		{
			ObriRex.EntrySet.Common.RuntimeEngine.Run(this.GetType(), this);
			m_Control = control;
			m_FlashProperty = flashProperty;
			m_FlashColor = flashColor;
		}

		/// <summary>
		/// Cleans up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				NotifyThread flashThread = m_FlashThread;
				if( flashThread != null )
				{
					flashThread.OnTick -= new EventHandler(FlashTick);
					flashThread.OnTickEnd -= new EventHandler(FlashEnd);
					m_FlashThread = null;
				}
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		/// <summary>
		/// Gets or sets the control associated with the FlashControl.
		/// </summary>
		[Description("Gets or sets the control associated with the FlashControl.")]
		[Category("Appearance")]
		public Control Control
		{
			get { return m_Control; }
			set { m_Control = value; }
		}

		/// <summary>
		/// Gets or sets the property that will be used to flash.
		/// </summary>
		[DefaultValue(@"Style.BackColor")]
		[Description("Gets or sets the property that will be used to flash.")]
		[Category("Appearance")]
		public string FlashProperty
		{
			get { return m_FlashProperty; }
			set { m_FlashProperty = value; }
		}

		/// <summary>
		/// Gets or sets the color used to flash the desired control.
		/// </summary>
		[Category("Appearance")]
		[Description("Gets or sets the color used to flash the desired control.")]
		[Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(UITypeEditor))]
		public Color FlashColor
		{
			get { return m_FlashColor; }
			set { m_FlashColor = value; }
		}

		private bool ShouldSerializeFlashColor()
		{
			// The designer writes FlashColor only when it differs from Red, which matches the
			// field's starting value.
			return m_FlashColor != Color.Red;
		}

		/// <summary>
		/// Matches PropertyInfo.SetValue(object, object, object[]) so the setter can be passed to
		/// Control.Invoke.
		/// </summary>
		private delegate void SetValueDelegate(object instance, object value, object[] index);

		/// <summary>
		/// Initializes the FlashControl to prepare for flashing for performance.
		/// </summary>
		public void Initialize()
		{
			if (RuntimeEngine.EvalEnd) return;

			// Without a control or path nothing is looked up, and any earlier m_Property and
			// m_Instance stay as they were.
			if (m_Control == null || m_FlashProperty == null || m_FlashProperty == string.Empty) return;

			// For "Style.BackColor", Style is read from the control and BackColor is then looked
			// up on the value Style returns.
			string[] nameSpaces = m_FlashProperty.Split('.');

			PropertyInfo[] properties = m_Control.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);

			int j = 0;
			PropertyInfo p = null;
			object instance = m_Control;

			while(j < nameSpaces.Length)
			{
				// init per loop
				p = null;

				// Names match exactly, case included, and the first match wins.
				foreach(PropertyInfo o in properties)
				{
					if (o.Name == nameSpaces[j]) 
					{
						p = o;
						break;
					}
				}

				if (p == null) throw new ArgumentNullException( "PropertyInfo", "Property " + nameSpaces[j] + " cannot be located." );
				j++;

				// last one found, break
				if (j == nameSpaces.Length) break;

				instance = p.GetValue(instance, null);
				// A null value part way along the path ends the lookup with an exception.
				if (instance == null) throw new ArgumentNullException("Instance", "Property " + p.Name + " on object returned null, therefore it is not possible to continue with property get.");

				// The next segment is searched on the value's runtime type, not on the property's
				// declared type.
				properties = instance.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
			}

			m_Property = p;
			m_Instance = instance;

			// Only an exact Color passes; Nullable<Color> or any other type throws.
			if (m_Property.PropertyType.ToString() != "System.Drawing.Color") throw new ArgumentNullException("Property " + p.Name, "Is not of type Color.");
			m_BackColor = (Color)m_Property.GetValue(m_Instance, null);
		}

		/// <summary>
		/// Flashes the control.
		/// </summary>
		public void Flash()
		{
			if (RuntimeEngine.EvalEnd) return;
			Flash(5);
		}

		/// <summary>
		/// Flashes the control
		/// </summary>
		/// <param name="iterations">Number of times to flash</param>
		public void Flash(int iterations)
		{
			if (RuntimeEngine.EvalEnd) return;
			Flash(iterations, 250);
		}

		/// <summary>
		/// Flashes the control.
		/// </summary>
		/// <param name="iterations">Number of times to flash.</param>
		/// <param name="delay">Interval between each flash.</param>
		public void Flash(int iterations, int delay)
		{
			if (RuntimeEngine.EvalEnd) return;
			// One flash runs at a time; calls made while one is running are ignored until FlashEnd
			// clears the thread.
			if (m_FlashThread != null) return;
			Initialize();

			if (m_Control == null || m_Property == null || m_Instance == null) return; 
			if (m_Property.PropertyType.ToString() != "System.Drawing.Color") return;

			// Each tick toggles once, so one iteration is an on tick and an off tick: Flash()
			// passes 5 * 2 = 10 ticks with delay 250.
			m_FlashThread = new NotifyThread(iterations * 2, delay);
			m_FlashThread.OnTick += new EventHandler(FlashTick);
			m_FlashThread.OnTickEnd += new EventHandler(FlashEnd);

			// Captures the colour in effect right now, which FlashEnd restores.
			m_BackColor = (Color)m_Property.GetValue(m_Instance, null);
			m_FlashThread.Start();
		}

		private void FlashTick( object sender, EventArgs e )
		{
			if (RuntimeEngine.EvalEnd) return;

			m_Flashing = ! m_Flashing;
			Invalidate();
		}

		private void FlashEnd( object sender, EventArgs e )
		{
			// Restores the saved colour whatever the tick count was, and frees m_FlashThread so
			// Flash can start again.
			m_Flashing = false;
			m_FlashThread = null;

			Invalidate();
		}

		private void Invalidate()
		{
			if (RuntimeEngine.EvalEnd) return;
			if (m_Control == null || m_Property == null || m_Instance == null) return;			
			if (m_Property.PropertyType.ToString() != "System.Drawing.Color") return;

			// Control.Invoke runs the setter on the thread that owns the control's handle and
			// waits for it, so the handle must exist.
			if (m_Flashing)
				Control.Invoke(new SetValueDelegate(m_Property.SetValue), new object[] {m_Instance, m_FlashColor, null});
			else
				Control.Invoke(new SetValueDelegate(m_Property.SetValue), new object[] {m_Instance, m_BackColor, null});			
		}

		#region ISupportInitialize Members

		/// <summary>
		/// Nothing is deferred here; the property lookup happens when Flash is called.
		/// </summary>
		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		#endregion
	}
}
