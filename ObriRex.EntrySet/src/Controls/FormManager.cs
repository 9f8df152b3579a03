/*
 * A component that keeps a collection of styles and a list of registered controls. Whenever the
 * style collection changes, every style is linked back to this manager and given its reference
 * service. Invalidate repaints each registered control. HostingForm comes from the designer's root
 * component in design mode and is set explicitly at run time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using ObriRex.EntrySet.Common;
using ObriRex.EntrySet.Controls.Design;
using System.ComponentModel.Design;

namespace ObriRex.EntrySet.Controls
{	
	[DefaultProperty("Style")]
	[DefaultEvent("")]
	[ToolboxBitmap(typeof(FormManager), "EntrySet_Controls.bmp"),
	ToolboxItem(true),
	Designer(typeof(FormManagerDesigner)),
	LicenseProvider(typeof(LicenseKit.EncryptedLicenseProvider))]
	[Serializable()]
	public class FormManager : Component
	{
		private FormManagerStyleCollection m_Styles;
		internal IReferenceService ReferenceService;
		private ArrayList m_Controls;
		private Control m_DesignHostingForm;

		public FormManager()
		{
			ObriRex.EntrySet.Common.RuntimeEngine.Run(this.GetType(), this);
		
			m_Styles = new FormManagerStyleCollection();
		
			// Subscribed here so that styles added later are also re-linked to this manager when
			// the collection reports a change.
			m_Styles.CollectionModified += new EventHandler(OnCollectionModified);

			m_Controls = new ArrayList();
		}

		
		public void Invalidate()
		{
			foreach (Control control in m_Controls)
			{
				control.Invalidate();
			}
		}



		public override string ToString()
		{
			if (this.DesignMode)
			{
				// In design mode the component is shown by the name the reference service assigns
				// to it, not by its type name.
				return this.ReferenceService.GetName(this)
					;	
			}
			return base.ToString();
		}

		internal void AddControl(Control control)
		{
			// Duplicates are skipped, so Invalidate repaints a control once even if it registers
			// twice.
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
			// Every style is re-linked, not just the changed one, because the event carries no
			// detail about what changed.
			foreach (FormManagerStyle nmgrStyle in m_Styles)
			{
				nmgrStyle.ReferenceService = this.ReferenceService;
				nmgrStyle.SetFormManager(this);
			}

		}

		#region Public Properties


		[Category("Data"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public FormManagerStyleCollection Styles
		{
			get	{return m_Styles;}
		}



		[Browsable(false)]
		public Control HostingForm
		{
			get 
			{

				// The lookup is lazy: it runs only while no form is cached, and the root component
				// is cached once it is found.
				if (m_DesignHostingForm == null && this.DesignMode)
				{
					//must be null and be in design mode and not have gotten in yet
					IDesignerHost iDesignerHost = this.GetService(typeof(IDesignerHost)) as IDesignerHost;
					if (iDesignerHost != null)
					{
						m_DesignHostingForm = iDesignerHost.RootComponent as Control;
					}
				}

				return m_DesignHostingForm;
			}
			set 
			{
				// At run time a first assignment, or a repeat of the same value, is accepted; any
				// other value throws. In design mode every assignment is accepted.
				if (!DesignMode)
				{
					if (m_DesignHostingForm != null)
					{
						if (m_DesignHostingForm != value)
						{
							throw new InvalidOperationException("Can't set HostingForm at run time.");
						}
					}
				}
				m_DesignHostingForm = value;
			}
		}
		


		#endregion

	}
}
