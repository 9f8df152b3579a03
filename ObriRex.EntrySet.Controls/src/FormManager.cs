/*
 * Holds a collection of color styles and a list of controls that use them, so a change to any
 * style can repaint every registered control. The constructor wires up the collection's
 * modification event. Each time that event fires, every style receives this manager and its
 * reference service, which styles need for repainting and for their design-time names. Controls
 * join and leave the repaint list through AddControl and RemoveControl.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using ObriRex.EntrySet.Controls.Design;
using System.Drawing.Design;

namespace ObriRex.EntrySet.Controls
{
	[Serializable, ToolboxItem(true), LicenseProvider(typeof(LicenseKit.EncryptedLicenseProvider)), DefaultProperty("Style"), DefaultEvent(""), Designer(typeof(ObriRex.EntrySet.Controls.Design.FormManagerDesigner)), ToolboxBitmap(typeof(FormManager), "FormManager.bmp")]
	public class FormManager : System.ComponentModel.Component
	{
		#region Member Variables
		private FormManagerStyleCollection m_Styles;
		internal IReferenceService ReferenceService = null;
		/// <summary>
		/// Controls repainted by Invalidate; AddControl keeps this list free of duplicates.
		/// </summary>
		private ArrayList m_Controls;
		#endregion

		#region Constructors and Destructors
		public FormManager()
		{
			Design.RuntimeEngine.Run(this.GetType(), this);
			m_Styles = new FormManagerStyleCollection();
			m_Styles.CollectionModified +=new EventHandler(this.OnCollectionModified);
			m_Controls = new ArrayList();
		}
		#endregion

		#region Exposed Subroutines and Functions
		/// <summary>
		/// Invalidate all registered looks
		/// </summary>
		public void Invalidate()
		{
			foreach (Control control in m_Controls)
			{
				control.Invalidate();
			}
		}
		#endregion

		#region ToString
		public override string ToString()
		{
			// At design time the name comes from ReferenceService, so that field must be assigned
			// before the manager is displayed.
			if (base.DesignMode)
			{
				return ReferenceService.GetName((object)this);
			}

			return base.ToString ();
		}
		#endregion

		internal void AddControl(Control control)
		{
			if (!m_Controls.Contains(control))
			{
				m_Controls.Add(control);
			}
		}

		internal void RemoveControl(Control control)
		{
			m_Controls.Remove(control);
		}

		private void OnCollectionModified(object sender, EventArgs e)
		{
			// Reassigns every style, not only the changed one, so repeated events are harmless.
			foreach (FormManagerStyle item in m_Styles)
			{
				item.ReferenceService = ReferenceService;
				item.SetFormManager(this);
			}
		}

		#region Public Properties
		/// <summary>
		/// Gets the collection of looks
		/// </summary>
		[Category("Data"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public FormManagerStyleCollection Styles
		{
			get { return m_Styles;}
		}
		#endregion

		#region Host Properties
		private Control m_DesignHostingForm = null;
		[Browsable(false)]
		public Control HostingForm
		{
			get
			{
				// At design time the hosting form is looked up once from the designer host's root
				// component and then cached. At run time it stays whatever was set, or null.
				if (m_DesignHostingForm == null)
				{
					if (base.DesignMode == true)
					{
						IDesignerHost h = GetService(typeof(IDesignerHost)) as IDesignerHost;
						if (h != null)
						{
							m_DesignHostingForm = h.RootComponent as Control;
						}
					}
				}
				return m_DesignHostingForm;
			}
			set
			{
				// At run time, once a non-null form is set, only that same form may be set again.
				// For example, setting form A and then form B throws, while design time allows any
				// change.
				if (base.DesignMode == false && m_DesignHostingForm != null && m_DesignHostingForm != value)
				{
					throw new InvalidOperationException("Can't set HostingForm at run time.");
				}
				
				m_DesignHostingForm = value;
			}
		}
		#endregion
	}
}
