using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ObriRex.EntrySet.Design;
using ObriRex.EntrySet.Controls.Design;
using LicenseKit;

namespace ObriRex.EntrySet.Controls 
{
	/// <summary>
	/// Flashes a property of a control.
	/// </summary>
	[ToolboxBitmap(typeof(ControlFlash), "ControlFlash.bmp")]
	[ToolboxItem(true)]
	[LicenseProvider(typeof(EncryptedLicenseProvider))]
	[DefaultProperty("")]
	[DefaultEvent("")]
	[DefaultMember("")]
	[Serializable]
	public class ControlFlash : System.ComponentModel.Component,ISupportInitialize
	{
		private System.Windows.Forms.Control m_Control;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// A dotted path resolved by reflection from the target control, one segment per property.
		/// The last segment must name a Color property.
		/// </summary>
		private string m_FlashProperty = "Style.BackColor";
		private System.Drawing.Color m_FlashColor = Color.Red;
		/// <summary>
		/// Holds the color to restore once flashing ends. It is captured both in Initialize and
		/// just before the thread starts.
		/// </summary>
		private Color m_BackColor;
		private NotifyThread m_FlashThread = null;
		private bool m_Flashing = false;
		private System.Reflection.PropertyInfo m_Property = null;
		private object m_Instance = null;
		
		/// <summary>
		/// Component constructor.
		/// </summary>
		/// <param name="container">Parent container.</param>
		public ControlFlash(System.ComponentModel.IContainer container) 
		{
			// This call is critical for the licensevalidation to work !

			RuntimeEngine.Run(this.GetType(),this);

			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ControlFlash"/> class.
		/// </summary>
		public ControlFlash() 
		{
			// This call is critical for the licensevalidation to work !

			RuntimeEngine.Run(this.GetType(),this);

			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			InitializeComponent();
		}

		/// <summary>
		/// Initializes a new instance of the ControlFlash class.
		/// </summary>
		/// <param name="control">Control to flash.</param>
		public ControlFlash(System.Windows.Forms.Control control) 
		{
			// This call is critical for the licensevalidation to work !

			RuntimeEngine.Run(this.GetType(),this);

			m_Control = control;
		}

		/// <summary>
		/// Initializes a new instance of the ControlFlash class.
		/// </summary>
		/// <param name="control"></param>
		/// <param name="flashProperty"></param>
		public ControlFlash(System.Windows.Forms.Control control, string flashProperty) 
		{
			// This call is critical for the licensevalidation to work !

			RuntimeEngine.Run(this.GetType(),this);

			m_Control = control;
			m_FlashProperty = flashProperty;
		}

		/// <summary>
		/// Initializes a new instance of the ControlFlash class.
		/// </summary>
		/// <param name="control"></param>
		/// <param name="flashProperty"></param>
		/// <param name="flashColor"></param>
		public ControlFlash(System.Windows.Forms.Control control, string flashProperty, System.Drawing.Color flashColor) 
		{
			// This call is critical for the licensevalidation to work !

			RuntimeEngine.Run(this.GetType(),this);
			
			m_Control = control;
			m_FlashProperty = flashProperty;
			m_FlashColor = flashColor;
		}

		/// <summary>
		/// Releases the unmanaged resources used by the ControlFlash and
		/// optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to
		/// release only unmanaged resources.
		/// </param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				NotifyThread flashThread = m_FlashThread;
				if (flashThread != null)
				{
					flashThread.OnTick -= new System.EventHandler(FlashTick);
					flashThread.OnTickEnd -= new System.EventHandler(FlashEnd);
					m_FlashThread = null;
				}
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		
		private void InitializeComponent() 
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		/// <summary>
		/// Gets or sets the control associated with the FlashControl.
		/// </summary>
		[DescriptionAttribute("Gets or sets the control associated with the FlashControl.")]
		[CategoryAttribute("Appearance")]
		public System.Windows.Forms.Control Control 
		{
			get{return m_Control;}
			set{m_Control = value;}
		}

		/// <summary>
		/// Gets or sets the property that will be used to flash.
		/// </summary>
		[DescriptionAttribute("Gets or sets the property that will be used to flash.")]
		[CategoryAttribute("Appearance")]
		[DefaultValue("Style.BackColor")]
		public string FlashProperty 
		{
			get{return m_FlashProperty;}
			set{m_FlashProperty = value;}
		}

		/// <summary>
		/// Gets or sets the color used to flash the desired control.
		/// </summary>
		[DescriptionAttribute("Gets or sets the color used to flash the desired control.")]
		[CategoryAttribute("Appearance")]
		[Editor(typeof(ColorUIEditor),typeof(System.Drawing.Design.UITypeEditor)),]
		public System.Drawing.Color FlashColor 
		{
			get{return m_FlashColor;}
			set{m_FlashColor = value;}
		}
		private bool ShouldSerializeFlashColor() {return m_FlashColor !=Color.Red;}


		#region Initialization

		/// <summary>
		/// Locates the flash property and stores its current value.
		/// </summary>
		public void Initialize()
		{
			// Every public entry point returns early when RuntimeEngine.EvalEnd is set, so nothing
			// is resolved or changed.
			if (RuntimeEngine.EvalEnd)
				return;
			

			// A missing control or an empty path leaves the previously resolved property in place.
			// Flash then checks for that.
			if(m_Control == null || m_FlashProperty == null || m_FlashProperty == string.Empty)
				return;


			string[] splitProperties = m_FlashProperty.Split(new char[] {'.'});
			System.Reflection.PropertyInfo[] properties;
			int i = 0;
			System.Reflection.PropertyInfo mi = null;

			properties = m_Control.GetType().GetProperties(System.Reflection.BindingFlags.Public|  
				System.Reflection.BindingFlags.Instance);
			object instance = m_Control;

			// Walks the path one segment at a time. Every segment except the last is read to get
			// the next object. The last segment is only looked up, so mi names the property to set
			// on instance.
			while(i<splitProperties.Length)
			{
				mi = null;
				foreach(System.Reflection.PropertyInfo pInfo in properties)
				{
					// The match is exact and case-sensitive; there is no fallback to a partial
					// name.
					if(pInfo.Name == splitProperties[i])
					{
						mi = pInfo;
						break;
					}
				}

				if(mi==null)
					throw(new ArgumentNullException("PropertyInfo", "Property " + splitProperties[i] + " cannot be located."));

				i++;
				if(i == splitProperties.Length)
					break;

				// For "Style.BackColor" this reads control.Style. The next pass then looks up
				// BackColor on the object that was returned.
				instance = mi.GetValue(instance, null);
				if(instance==null)
					throw(new ArgumentNullException("Instance", "Property " + mi.Name + " on object returned null, therefore it is not possible to continue with property get."));

				properties = instance.GetType().GetProperties(System.Reflection.BindingFlags.Public|  
					System.Reflection.BindingFlags.Instance);
			}
			m_Property = mi;
			m_Instance = instance;
			
			// Checked after m_Property and m_Instance are stored, so a failed check still leaves
			// them set to the wrong-typed property.
			if(m_Property.PropertyType.ToString() != "System.Drawing.Color")
			{
				throw(new ArgumentNullException("Property " + mi.Name, "Is not of type Color."));
			}
			// Save the actual value
			m_BackColor = (Color)m_Property.GetValue(m_Instance, null);
		}

		#endregion

		#region Methods
		/// <summary>
		/// Flashes the control.
		/// </summary>
		public void Flash()
		{
			if (RuntimeEngine.EvalEnd)
				return;
			
			Flash(5);
		}

		/// <summary>
		/// Flashes the control a number of times.
		/// </summary>
		/// <param name="iterations">Iterations to flash control.</param>
		public void Flash(int iterations)
		{
			if (RuntimeEngine.EvalEnd)
				return;
			
			Flash(iterations, 250);
		}

		/// <summary>
		/// Flashes the control a number of times with a delay between flashes.
		/// </summary>
		/// <param name="iterations">Iterations to flash control.</param>
		/// <param name="delay">
		///  Amount of time is milliseconds between flashes.
		/// </param>
		public void Flash(int iterations, int delay)
		{
			if (RuntimeEngine.EvalEnd)
				return;
			
			// Only one flash runs at a time. Calls made while a thread exists are ignored until
			// FlashEnd clears it.
			if(m_FlashThread != null)
				return;

			Initialize();

			if(m_Control == null || m_Property == null || m_Instance == null)
				return;
			
			if(m_Property.PropertyType.ToString() != "System.Drawing.Color")
				return;

			// Each iteration takes two ticks, one to turn the flash color on and one to restore
			// it. For example, Flash(5, 250) gives 10 ticks 250 ms apart.
			m_FlashThread = new NotifyThread(iterations*2, delay);
			m_FlashThread.OnTick += new System.EventHandler(FlashTick);
			m_FlashThread.OnTickEnd += new System.EventHandler(FlashEnd);

			// Read again right before starting, so the color restored at the end is the one in
			// effect when this flash began.
			m_BackColor = (Color)m_Property.GetValue(m_Instance, null);
			m_FlashThread.Start();
								
		}
		#endregion

		private void FlashTick(object sender, System.EventArgs e)
		{
			if (RuntimeEngine.EvalEnd)
				return;
			
			// Toggles every tick. With an even tick count the last tick leaves the original color
			// showing.
			m_Flashing = !m_Flashing;
			Invalidate();
		}

		private void FlashEnd(object sender, System.EventArgs e)
		{
			// Forced off and the thread reference cleared, so the original color is restored and a
			// later Flash call can start a new run.
			m_Flashing = false;
			m_FlashThread = null;
			Invalidate();
		}

		/// <summary>
		/// Invalidates the control current configuration
		/// </summary>
		private void Invalidate()
		{
			if (RuntimeEngine.EvalEnd)
				return;
			
			if(m_Control == null || m_Property == null || m_Instance == null)
				return;
			
			if(m_Property.PropertyType.ToString() != "System.Drawing.Color")
				return;

			// SetValue is called from whatever thread raises the tick events. It touches the
			// control only through the resolved property.
			if(m_Flashing)
				m_Property.SetValue(m_Instance, m_FlashColor, null);
			else
				m_Property.SetValue(m_Instance, m_BackColor, null);
		}


		#region ISupportInitialize Members

		/// <summary>
		/// Begin initialization
		/// </summary>
		public void BeginInit()
		{
			//This method is implemented only to support ISuppportInitialize since this is an optional member, it will not be executed in the
			//design environment meaning this method will be called before any of the properties are initialized at the runtime.
		}

		/// <summary>
		/// Sign off initialization
		/// </summary>
		public void EndInit()
		{
			//Since this is a optional member and it's called after all the properties have been initialized, I can initialize a component
			//at this point. But note, this method will only be called at the runtime in WinForms environment.
			if (DesignMode)
			{
			}
			//Else, do the initialization in Initialize method only. 
		}
		#endregion
	}
}
