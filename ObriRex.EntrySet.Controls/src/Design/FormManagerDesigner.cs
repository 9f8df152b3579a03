/*
 * Provides design-time support for FormManager: it fills a new FormManager with a set of styles,
 * offers two designer verbs, and builds controls into the form being designed. Initialize caches
 * the host, selection and reference services and listens for selection changes.
 * OnSelectionServiceChanged then removes and re-adds the template and form-builder verbs to fit
 * whatever is selected. The template verb asks a template factory for a control tree, then fits
 * that tree into the selected container and adds it. The form-builder verb reads column names from
 * the selected adapter, command or DataSet and shows a floating tool form beside the root control.
 * It also hooks drag handlers, so list items dropped from that form onto containers become
 * controls created by FormBuilderFactory.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data.OleDb;
using System.Data.SqlClient;
using ObriRex.EntrySet.Controls;
using ObriRex.EntrySet.Controls.FormManagerInternal;
using System.Data;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;
using System.IO;
using System.Xml.Serialization;
using System.Text.RegularExpressions;

namespace ObriRex.EntrySet.Controls.Design
{
	/// <summary>
	/// Designer for the FormManager component.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	internal sealed class FormManagerDesigner : System.ComponentModel.Design.ComponentDesigner
	{
		/// <summary>
		/// Cached in Initialize and read by both verbs and the drop handler. Its SelectionChanged
		/// event keeps the verbs in step with the selection, and Dispose detaches that handler
		/// again.
		/// </summary>
		private ISelectionService m_SelectionService;
		/// <summary>
		/// Created once in the constructor and offered only while the primary selection is a
		/// SqlDataAdapter, OleDbDataAdapter, SqlCommand, OleDbCommand or DataSet. The same instance
		/// is removed and re-added on each selection change.
		/// </summary>
		private DesignerVerb m_VerbControlFormBuilder;
		/// <summary>
		/// Also created once. It is offered for container controls, for the FormManager itself and
		/// for any component whose type lives in the control library's namespace.
		/// </summary>
		private DesignerVerb m_VerbControlFormTemplate;
		/// <summary>
		/// Passed to every template and form-builder factory call and used to find the root control
		/// that the tool form is placed beside.
		/// </summary>
		private IDesignerHost m_DesignerHost;
		/// <summary>
		/// At most one tool form is kept. Opening the form builder again closes and disposes the
		/// previous one, and Dispose closes it.
		/// </summary>
		private FormBuilderToolForm m_ToolForm;
		/// <summary>
		/// Set in Initialize. OnSetComponentDefaults reads it to name the styles, and every factory
		/// receives it, so Initialize must run before the default setup or either verb.
		/// </summary>
		private IReferenceService m_ReferenceService;

		#region constructor
		/// <summary>
		/// Both verbs are built here once per designer instance, so the same objects can be added
		/// and removed repeatedly without creating new ones.
		/// </summary>
		public FormManagerDesigner()
		{
			// The verb text also serves as an identity: Dispose and OnSelectionServiceChanged find
			// verbs in the menu service by these exact strings, so a change here must be repeated
			// there.
			m_VerbControlFormBuilder = new DesignerVerb("EntrySet Form Builder...", new EventHandler(OnControlFormBuilder));
			m_VerbControlFormTemplate = new DesignerVerb("EntrySet Form Templates...", new EventHandler(OnControlFormTemplate));
		}
		#endregion

		
		#region OnSetComponentDefaults
		/// <summary>
		/// Creates the default set of styles: Forest, Gold, Ocean, Rose, Silver, Sky, Sunset and Wood.
		/// </summary>
		public override void OnSetComponentDefaults()
		{
			base.OnSetComponentDefaults ();
			// Despite its name, this variable holds the FormManager being designed, and its Styles
			// collection receives every style created below.
			FormManager designer = (FormManager)this.Component;

			//create default styles collection
			IDesignerHost designerHost = (IDesignerHost)GetService(typeof(IDesignerHost));
            // This local reference service is used only for name generation; the Name assignments
            // below read m_ReferenceService, which Initialize filled.
            IReferenceService referenceService = (IReferenceService)GetService(typeof(IReferenceService));
            // Twenty-four styles are created, eight themes with a Container, EditBox and Label
            // style each. Each is created through the designer host so it is sited in the designed
            // form, under a name that FormTemplateFactory.GenerateNewName picks using the host and
            // reference service.
            FormManagerStyle a1 = designerHost.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Forest_Container", designerHost, referenceService)) as FormManagerStyle;
            FormManagerStyle a2 = designerHost.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Forest_EditBox", designerHost, referenceService)) as FormManagerStyle;
            FormManagerStyle a3 = designerHost.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Forest_Label", designerHost, referenceService)) as FormManagerStyle;

		    FormManagerStyle g1 = designerHost.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Gold_Container", designerHost, referenceService)) as FormManagerStyle;
		    FormManagerStyle g2 = designerHost.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Gold_EditBox", designerHost, referenceService)) as FormManagerStyle;
		    FormManagerStyle g3 = designerHost.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Gold_Label", designerHost, referenceService)) as FormManagerStyle;
            
            FormManagerStyle o1 = designerHost.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Ocean_Container", designerHost, referenceService)) as FormManagerStyle;
            FormManagerStyle o2 = designerHost.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Ocean_EditBox", designerHost, referenceService)) as FormManagerStyle;
            FormManagerStyle o3 = designerHost.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Ocean_Label", designerHost, referenceService)) as FormManagerStyle;
            
		    FormManagerStyle r1 = designerHost.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Rose_Container", designerHost, referenceService)) as FormManagerStyle;
		    FormManagerStyle r2 = designerHost.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Rose_EditBox", designerHost, referenceService)) as FormManagerStyle;
		    FormManagerStyle r3 = designerHost.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Rose_Label", designerHost, referenceService)) as FormManagerStyle;
		    
		    FormManagerStyle s1 = designerHost.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Silver_Container", designerHost, referenceService)) as FormManagerStyle;
		    FormManagerStyle s2 = designerHost.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Silver_EditBox", designerHost, referenceService)) as FormManagerStyle;
		    FormManagerStyle s3 = designerHost.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Silver_Label", designerHost, referenceService)) as FormManagerStyle;
		    
		    FormManagerStyle sk1 = designerHost.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Sky_Container", designerHost, referenceService)) as FormManagerStyle;
		    FormManagerStyle sk2 = designerHost.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Sky_EditBox", designerHost, referenceService)) as FormManagerStyle;
		    FormManagerStyle sk3 = designerHost.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Sky_Label", designerHost, referenceService)) as FormManagerStyle;
		    
		    FormManagerStyle sn1 = designerHost.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Sunset_Container", designerHost, referenceService)) as FormManagerStyle;
		    FormManagerStyle sn2 = designerHost.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Sunset_EditBox", designerHost, referenceService)) as FormManagerStyle;
		    FormManagerStyle sn3 = designerHost.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Sunset_Label", designerHost, referenceService)) as FormManagerStyle;
		    
		    FormManagerStyle w1 = designerHost.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Wood_Container", designerHost, referenceService)) as FormManagerStyle;
		    FormManagerStyle w2 = designerHost.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Wood_EditBox", designerHost, referenceService)) as FormManagerStyle;
		    FormManagerStyle w3 = designerHost.CreateComponent(typeof(FormManagerStyle), FormTemplateFactory.GenerateNewName("Wood_Label", designerHost, referenceService)) as FormManagerStyle;
		    
			// Apply Forest Styles
			a1.BackColor = Color.FromArgb(195, 234, 198);
            a1.BorderColor = Color.DarkGreen;
		    a1.FadeColor = Color.FromArgb(125, 196, 126);
		    // Only the Container style of each theme sets FillStyle to GradientVertical; the
		    // EditBox and Label styles keep whatever FillStyle a new FormManagerStyle starts with.
		    a1.FillStyle = FillStyle.GradientVertical;
            a1.ForeColor = Color.Black;
			// Name is copied from the name the reference service reports for the sited style, such
			// as Forest_Container or whatever other name GenerateNewName returned, so the property
			// and the site agree.
			a1.Name = m_ReferenceService.GetName(a1);
			a2.BackColor = Color.FromArgb(181, 251, 187);
		    a2.BorderColor = Color.ForestGreen;
		    // In every theme the EditBox style fades to white, while the Container and Label
		    // styles fade to a darker shade of their own background.
		    a2.FadeColor = Color.White;
			a2.ForeColor = Color.Black;
			a2.Name = m_ReferenceService.GetName(a2);
			a3.BackColor = Color.DarkSeaGreen;
		    a3.BorderColor = Color.FromArgb(0, 72, 0);
		    a3.FadeColor = Color.DarkGreen;
            // In every theme the Label style uses white text on the darkest background, and the
            // Container and EditBox styles use black text.
            a3.ForeColor = Color.White;
            a3.Name = m_ReferenceService.GetName(a3);

			// Apply Gold Styles
			g1.BackColor = Color.FromArgb(254, 246, 204);
            g1.BorderColor = Color.DarkGoldenrod;
		    g1.FadeColor = Color.FromArgb(253, 228, 139);
		    g1.FillStyle = FillStyle.GradientVertical;
            g1.ForeColor = Color.Black;
			g1.Name = m_ReferenceService.GetName(g1);
			g2.BackColor = Color.PaleGoldenrod;
		    g2.BorderColor = Color.Goldenrod;
		    g2.FadeColor = Color.White;
            g2.ForeColor = Color.Black;
			g2.Name = m_ReferenceService.GetName(g2);
			g3.BackColor = Color.Goldenrod;
		    g3.BorderColor = Color.DarkGoldenrod;
		    g3.FadeColor = Color.SaddleBrown;
            g3.ForeColor = Color.White;
            g3.Name = m_ReferenceService.GetName(g3);

		    // Apply Ocean Styles
		    o1.BackColor = Color.PaleTurquoise;
		    o1.BorderColor = Color.FromArgb(65, 131, 111);
		    o1.FadeColor = Color.FromArgb(137, 197, 179);
		    o1.FillStyle = FillStyle.GradientVertical;
		    o1.ForeColor = Color.Black;
			o1.Name = m_ReferenceService.GetName(o1);
			o2.BackColor = Color.LightCyan;
		    o2.BorderColor = Color.CadetBlue;
		    o2.FadeColor = Color.White;
            o2.ForeColor = Color.Black;
			o2.Name = m_ReferenceService.GetName(o2);
			o3.BackColor = Color.MediumTurquoise;
		    o3.BorderColor = Color.FromArgb(65, 131, 111);
		    o3.FadeColor = Color.FromArgb(43, 103, 109);
            o3.ForeColor = Color.White;
            o3.Name = m_ReferenceService.GetName(o3);

            // Apply Rose Styles
            r1.BackColor = Color.FromArgb(245, 201, 205);
            r1.BorderColor = Color.FromArgb(200, 34, 51);
            r1.FadeColor = Color.FromArgb(235, 137, 147);
            r1.FillStyle = FillStyle.GradientVertical;
            r1.ForeColor = Color.Black;
            r1.Name = m_ReferenceService.GetName(r1);
            r2.BackColor = Color.MistyRose;
            r2.BorderColor = Color.Red;
            r2.FadeColor = Color.White;
            r2.ForeColor = Color.Black;
            r2.Name = m_ReferenceService.GetName(r2);
            r3.BackColor = Color.Red;
            r3.BorderColor = Color.Maroon;
            r3.FadeColor = Color.DarkRed;
            r3.ForeColor = Color.White;
            r3.Name = m_ReferenceService.GetName(r3);

            // Apply Silver Styles
            s1.BackColor = Color.FromArgb(234, 234, 234);
            s1.BorderColor = Color.Gray;
            s1.FadeColor = Color.LightGray;
            s1.FillStyle = FillStyle.GradientVertical;
            s1.ForeColor = Color.Black;
            s1.Name = m_ReferenceService.GetName(s1);
            s2.BackColor = Color.FromArgb(230, 230, 230);
            s2.BorderColor = Color.DarkGray;
            s2.FadeColor = Color.White;
            s2.ForeColor = Color.Black;
            s2.Name = m_ReferenceService.GetName(s2);
            s3.BackColor = Color.Gainsboro;
            s3.BorderColor = Color.DarkGray;
            s3.FadeColor = Color.DimGray;
            s3.ForeColor = Color.White;
            s3.Name = m_ReferenceService.GetName(s3);

            // Apply Sky Styles
            sk1.BackColor = Color.LightBlue;
            sk1.BorderColor = Color.Blue;
            sk1.FadeColor = Color.FromArgb(90, 181, 234);
            sk1.FillStyle = FillStyle.GradientVertical;
            sk1.ForeColor = Color.Black;
            sk1.Name = m_ReferenceService.GetName(sk1);
            sk2.BackColor = Color.LightBlue;
            sk2.BorderColor = Color.Blue;
            sk2.FadeColor = Color.White;
            sk2.ForeColor = Color.Black;
            sk2.Name = m_ReferenceService.GetName(sk2);
            sk3.BackColor = Color.DeepSkyBlue;
            sk3.BorderColor = Color.RoyalBlue;
            sk3.FadeColor = Color.MediumBlue;
            sk3.ForeColor = Color.White;
            sk3.Name = m_ReferenceService.GetName(sk3);

            // Apply Sunset Styles
            sn1.BackColor = Color.NavajoWhite;
            sn1.BorderColor = Color.Firebrick;
            sn1.FadeColor = Color.FromArgb(224, 180, 97);
            sn1.FillStyle = FillStyle.GradientVertical;
            sn1.ForeColor = Color.Black;
            sn1.Name = m_ReferenceService.GetName(sn1);
            sn2.BackColor = Color.NavajoWhite;
            sn2.BorderColor = Color.Chocolate;
            sn2.FadeColor = Color.White;
            sn2.ForeColor = Color.Black;
            sn2.Name = m_ReferenceService.GetName(sn2);
            sn3.BackColor = Color.FromArgb(255, 122, 0);
            sn3.BorderColor = Color.DarkRed;
            sn3.FadeColor = Color.FromArgb(130, 0, 0);
            sn3.ForeColor = Color.White;
            sn3.Name = m_ReferenceService.GetName(sn3);

            // Apply Wood Styles
            w1.BackColor = Color.FromArgb(222, 214, 214);
            w1.BorderColor = Color.FromArgb(119, 85, 85);
            w1.FadeColor = Color.FromArgb(190, 163, 163);
            w1.FillStyle = FillStyle.GradientVertical;
            w1.ForeColor = Color.Black;
            w1.Name = m_ReferenceService.GetName(w1);
            w2.BackColor = Color.FromArgb(253, 238, 232);
            w2.BorderColor = Color.FromArgb(119, 85, 85);
            w2.FadeColor = Color.White;
            w2.ForeColor = Color.Black;
            w2.Name = m_ReferenceService.GetName(w2);
            w3.BackColor = Color.FromArgb(185, 157, 157);
            w3.BorderColor = Color.FromArgb(119, 85, 85);
            w3.FadeColor = Color.FromArgb(109, 79, 79);
            w3.ForeColor = Color.White;
            w3.Name = m_ReferenceService.GetName(w3);

			// Add style to collection
			FormManagerStyleCollection c = designer.Styles;
			// The collection receives the styles theme by theme in Container, EditBox, Label
			// order. Each entry is a distinct object from its own CreateComponent call.
			c.AddRange ( new FormManagerStyle[] {a1, a2, a3, g1, g2, g3, o1, o2, o3, r1, r2, r3, s1, s2, s3, sk1, sk2, sk3, sn1, sn2, sn3, w1, w2, w3} );
		}
		#endregion OnSetComponentDefaults

		
		#region Intitialize
		/// <summary>
		/// Initialize this designer, using given component.
		/// </summary>
		public override void Initialize(IComponent component)
		{
			// Invoke base implementation.
			base.Initialize (component);

			// Get reference to some services
			m_ReferenceService = (IReferenceService)GetService ( typeof (IReferenceService) );
			// The handler added here is what keeps the verbs matched to the selection. Dispose
			// removes it using the same target and method.
			m_SelectionService = (ISelectionService)GetService (typeof (ISelectionService) );
			m_SelectionService.SelectionChanged += new EventHandler ( OnSelectionServiceChanged );
			// The host is cached for the factories and for placing the tool form. The FormManager
			// itself then receives the same reference service through its ReferenceService
			// property.
			m_DesignerHost = (IDesignerHost) GetService ( typeof ( IDesignerHost ) );

			// Set reference service on the FormManager
			((FormManager)component).ReferenceService = (IReferenceService)GetService ( typeof (IReferenceService) );
		}
		#endregion

		
		#region Dispose
	    /// <summary>
		/// Performs the default disposal operation for a designer.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// Cleanup runs only for explicit disposal; a finalizer call goes straight to the base
			// implementation.
			if ( disposing == true )
			{
			    // A modeless form that the user has closed is already disposed, and closing it
			    // again can throw, so any exception from Close is ignored.
			    if ( m_ToolForm != null )
			    {
			        try
			        {
			            m_ToolForm.Close();
			        }
			        catch{}
			    }
			       
				// To avoid memory leaks and performance bottle necks, remove event handlers.
				if ( m_SelectionService != null )
				{
					// A new delegate can detach the handler because delegate equality compares
					// target and method, so this removes the handler added in Initialize.
					m_SelectionService.SelectionChanged -= new EventHandler(OnSelectionServiceChanged); 
				}

                // Both verbs are removed from the shared menu command service. The code first
                // removes this designer's own instances and then any verb whose text matches,
                // which can include verbs with the same text added under another designer
                // instance.
                IMenuCommandService mcs = (IMenuCommandService) GetService(typeof(IMenuCommandService));
                if (mcs != null)
                {
                    DesignerVerb verbToRemove = null;
                    DesignerVerb verbToRemove2 = null;
                    // The scan finishes before anything is removed, so the Verbs collection is not
                    // modified while it is being enumerated.
                    foreach (DesignerVerb dv in mcs.Verbs)
                    {
                        if (dv.Text == "EntrySet Form Builder...")
                        {
                            verbToRemove = dv;
                        }
                        else if (dv.Text == "EntrySet Form Templates...")
                        {
                            verbToRemove2 = dv;
                        }
                    }
                    // Each direct removal is guarded, so an exception from the service does not
                    // stop the rest of the cleanup.
                    try
                    {
                        mcs.RemoveVerb(this.m_VerbControlFormBuilder);
                    }
                    catch { }
                    try
                    {
                        mcs.RemoveVerb(this.m_VerbControlFormTemplate);
                    }
                    catch { }
                    if (verbToRemove != null)
                    {
                        mcs.RemoveVerb(verbToRemove);
                    }
                    if (verbToRemove2 != null)
                    {
                        mcs.RemoveVerb(verbToRemove2);
                    }
                }
            }

			// Invoke the Dispose method on the base class.
			base.Dispose ( disposing );
		}
		#endregion

		
		#region OnControlFormTemplate
		/// <summary>
		/// Handler for the template verb. It shows the template picker, builds the chosen template
		/// through its factory and grows the selected container to fit. It then adds the template,
		/// selects it and finishes the initialisation of its controls. It returns with no change if
		/// the dialog is not confirmed or the primary selection is not a suitable container.
		/// </summary>
		public void OnControlFormTemplate(object sender, EventArgs e)
		{
			FormTemplatesForm TemplateForm = new FormTemplatesForm ();
			// Any result other than OK, including closing the dialog, cancels the whole operation
			// before anything is created.
			if ( TemplateForm.ShowDialog () != DialogResult.OK )
			{
				return;
			}

			// The target is the designer's primary selection, not the FormManager this designer
			// belongs to, so the template can go into any selected container on the form.
			Control cPrimarySelection = m_SelectionService.PrimarySelection as Control;
			if (cPrimarySelection == null)
			{
				return;
			}

			// Accepted targets are controls implementing IContainerControl, which includes Form
			// and UserControl, or controls that are a Panel, ContainerPanel or either GroupBox
			// type.
			if ( m_SelectionService.PrimarySelection is IContainerControl == false && 
				m_SelectionService.PrimarySelection is ContainerPanel == false &&
				m_SelectionService.PrimarySelection is System.Windows.Forms.Panel == false &&
				m_SelectionService.PrimarySelection is System.Windows.Forms.Form == false &&
				m_SelectionService.PrimarySelection is GroupBox == false &&
				m_SelectionService.PrimarySelection is System.Windows.Forms.GroupBox == false )
			{
				return;
			}

			// The event binding service is stored in a static member of FormTemplateFactory before
			// any factory runs. That static is shared by all designer instances and is overwritten
			// on each use.
			FormTemplateFactory.EventService = (IEventBindingService) GetService(typeof(IEventBindingService));

			// ctrl is set by the branch for the chosen template and is used below as the root of
			// the new control tree.
			Control ctrl = null;
			if ( TemplateForm.LoginForm1 )
			{
				ctrl = FormTemplateFactoryForms.CreateLoginControls ( m_DesignerHost, m_ReferenceService );
			}
			// This if starts the else-if chain in which the first true flag picks the factory. The
			// chain runs independently of the LoginForm1 test above.
			if ( TemplateForm.LoginForm2 )
			{
				ctrl = FormTemplateFactoryForms.CreateLogin2Controls ( m_DesignerHost, m_ReferenceService );	
			}
			else if ( TemplateForm.Wizard1 )
			{
				ctrl = FormTemplateFactoryForms.CreateWizardControls	( m_DesignerHost, m_ReferenceService );
			} 
			else if ( TemplateForm.Wizard2 )
			{
				ctrl = FormTemplateFactoryForms.CreateWizard2Controls ( m_DesignerHost, m_ReferenceService );
			}
				
			
			// Contact panel templates
			else if ( TemplateForm.ContactPanel1 )
			{
				// Each template family has its own factory class, and every factory method takes
				// the host and reference service and returns the root control of the created
				// template.
				ctrl = FormTemplateFactoryContactPanel.CreateContactPanel1Controls ( m_DesignerHost, m_ReferenceService );
			}
			else if ( TemplateForm.ContactPanel2 )
			{
				ctrl = FormTemplateFactoryContactPanel.CreateContactPanel2Controls ( m_DesignerHost, m_ReferenceService );
			}
			else if ( TemplateForm.ContactPanel3 )
			{
				ctrl = FormTemplateFactoryContactPanel.CreateContactPanel3Controls ( m_DesignerHost, m_ReferenceService );
			}
			else if ( TemplateForm.ContactPanel4 )
			{
				ctrl = FormTemplateFactoryContactPanel.CreateContactPanel4Controls ( m_DesignerHost, m_ReferenceService );
			}
			else if ( TemplateForm.ContactPanel5 )
			{
				ctrl = FormTemplateFactoryContactPanel.CreateContactPanel5Controls ( m_DesignerHost, m_ReferenceService );
			}
				// Button templates
			else if ( TemplateForm.Buttons1 )
			{
				ctrl = FormTemplateFactoryButtons.CreateButtons1Controls ( m_DesignerHost, m_ReferenceService );
			}
			else if ( TemplateForm.Buttons2 )
			{
				ctrl = FormTemplateFactoryButtons.CreateButtons2Controls ( m_DesignerHost, m_ReferenceService );
			}
			else if ( TemplateForm.Buttons3 )
			{
				ctrl = FormTemplateFactoryButtons.CreateButtons3Controls ( m_DesignerHost, m_ReferenceService );
			}
			else if ( TemplateForm.Buttons4 )
			{
				ctrl = FormTemplateFactoryButtons.CreateButtons4Controls ( m_DesignerHost, m_ReferenceService );
			}
			else if ( TemplateForm.Buttons5 )
			{
				ctrl = FormTemplateFactoryButtons.CreateButtons5Controls ( m_DesignerHost, m_ReferenceService );
			}
				// Dialog box templates
			else if ( TemplateForm.DialogBox1 )
			{
				ctrl = FormTemplateFactoryDialogBoxes.CreateDialogBox1Controls ( m_DesignerHost, m_ReferenceService );
			}
			else if ( TemplateForm.DialogBox2 )
			{
				ctrl = FormTemplateFactoryDialogBoxes.CreateDialogBox2Controls ( m_DesignerHost, m_ReferenceService );
			}
			else if ( TemplateForm.DialogBox3 )
			{
				ctrl = FormTemplateFactoryDialogBoxes.CreateDialogBox3Controls ( m_DesignerHost, m_ReferenceService );
			}
				// Header templates
			else if ( TemplateForm.Headers1 )
			{
				ctrl = FormTemplateFactoryHeaders.CreateControlsHeader1 ( m_DesignerHost, m_ReferenceService );
			}
			else if ( TemplateForm.Headers2 )
			{
				ctrl = FormTemplateFactoryHeaders.CreateControlsHeader2 ( m_DesignerHost, m_ReferenceService );
			}
			else if ( TemplateForm.Headers3 )
			{
				ctrl = FormTemplateFactoryHeaders.CreateControlsHeader3 ( m_DesignerHost, m_ReferenceService );
			}
			else if ( TemplateForm.Headers4 )
			{
				ctrl = FormTemplateFactoryHeaders.CreateControlsHeader4 ( m_DesignerHost, m_ReferenceService );
			}
			else if ( TemplateForm.Headers5 )
			{
				ctrl = FormTemplateFactoryHeaders.CreateControlsHeader5 ( m_DesignerHost, m_ReferenceService );
			}
			else if ( TemplateForm.Headers6 )
			{
				ctrl = FormTemplateFactoryHeaders.CreateControlsHeader6 ( m_DesignerHost, m_ReferenceService );
			}
			else if ( TemplateForm.Headers7 )
			{
				ctrl = FormTemplateFactoryHeaders.CreateControlsHeader7 ( m_DesignerHost, m_ReferenceService );
			}
			else if ( TemplateForm.Headers8 )
			{
				ctrl = FormTemplateFactoryHeaders.CreateControlsHeader8 ( m_DesignerHost, m_ReferenceService );
			}
			else if ( TemplateForm.Headers9 )
			{
				ctrl = FormTemplateFactoryHeaders.CreateControlsHeader9 ( m_DesignerHost, m_ReferenceService );
			}
			// Splash screen templates
			else if ( TemplateForm.SplashScreen1 )
			{
				ctrl = FormTemplateFactorySplash.CreateControlsSplash1 ( m_DesignerHost, m_ReferenceService );
			}
			else if ( TemplateForm.SplashScreen2 )
			{
				ctrl = FormTemplateFactorySplash.CreateControlsSplash2 ( m_DesignerHost, m_ReferenceService );
			}
			else if ( TemplateForm.SplashScreen3 )
			{
				ctrl = FormTemplateFactorySplash.CreateControlsSplash3 ( m_DesignerHost, m_ReferenceService );
			}
			else if ( TemplateForm.SplashScreen4 )
			{
				ctrl = FormTemplateFactorySplash.CreateControlsSplash4 ( m_DesignerHost, m_ReferenceService );
			}
			else if ( TemplateForm.SplashScreen5 )
			{
				ctrl = FormTemplateFactorySplash.CreateControlsSplash5 ( m_DesignerHost, m_ReferenceService );
			}
			// Northwind templates
			else if ( TemplateForm.NorthwindCustomers1 )
			{
				ctrl = FormTemplateFactoryNorthwind.CreateCustomers1Controls ( m_DesignerHost, m_ReferenceService );
			}
			else if ( TemplateForm.NorthwindCustomers2 )
			{
				ctrl = FormTemplateFactoryNorthwind.CreateCustomers2Controls ( m_DesignerHost, m_ReferenceService );
			}
			else if ( TemplateForm.NorthwindCustomers3 )
			{
				ctrl = FormTemplateFactoryNorthwind.CreateCustomers3Controls ( m_DesignerHost, m_ReferenceService );
			}
			else if ( TemplateForm.NorthwindEmployees1 )
			{
				ctrl = FormTemplateFactoryNorthwind.CreateEmployees1Controls ( m_DesignerHost, m_ReferenceService );
			}
			else if ( TemplateForm.NorthwindEmployees2 )
			{
				ctrl = FormTemplateFactoryNorthwind.CreateEmployees2Controls ( m_DesignerHost, m_ReferenceService );
			}
			else if ( TemplateForm.NorthwindEmployees3 )
			{
				ctrl = FormTemplateFactoryNorthwind.CreateEmployees3Controls ( m_DesignerHost, m_ReferenceService );
			}
			else if ( TemplateForm.NorthwindProducts1 )
			{
				ctrl = FormTemplateFactoryNorthwind.CreateProducts1Controls ( m_DesignerHost, m_ReferenceService );
			}
			else if ( TemplateForm.NorthwindProducts2 )
			{
				ctrl = FormTemplateFactoryNorthwind.CreateProducts2Controls ( m_DesignerHost, m_ReferenceService );
			}
			else if ( TemplateForm.NorthwindProducts3 )
			{
				ctrl = FormTemplateFactoryNorthwind.CreateProducts3Controls ( m_DesignerHost, m_ReferenceService );
			}
			// Options templates
			else if ( TemplateForm.Options1 )
			{
				ctrl = FormTemplateFactoryOptions.CreateOptions1Controls ( m_DesignerHost, m_ReferenceService );
			}
			else if ( TemplateForm.Options2 )
			{
				ctrl = FormTemplateFactoryOptions.CreateOptions2Controls ( m_DesignerHost, m_ReferenceService );
			}
			else if ( TemplateForm.Options3 )
			{
				ctrl = FormTemplateFactoryOptions.CreateOptions3Controls ( m_DesignerHost, m_ReferenceService );
			}
			else if ( TemplateForm.OptionsPanel1 )
			{
				ctrl = FormTemplateFactoryOptions.CreateOptionsPanel1Controls ( m_DesignerHost, m_ReferenceService );
			}
			else if ( TemplateForm.OptionsPanel2 )
			{
				ctrl = FormTemplateFactoryOptions.CreateOptionsPanel2Controls ( m_DesignerHost, m_ReferenceService );
			}
			else if ( TemplateForm.OptionsPanel3 )
			{
				ctrl = FormTemplateFactoryOptions.CreateOptionsPanel3Controls ( m_DesignerHost, m_ReferenceService );
			}
			// Small business templates
			else if ( TemplateForm.BusinessAssetForm1 )
			{
				ctrl = FormTemplateFactorySmallBusiness.CreateAssetForm1Controls ( m_DesignerHost, m_ReferenceService );
			}
			else if ( TemplateForm.BusinessContactForm1 )
			{
				ctrl = FormTemplateFactorySmallBusiness.CreateBusinessContactForm1Controls ( m_DesignerHost, m_ReferenceService );
			}
			else if ( TemplateForm.BusinessIssueForm1 )
			{
				ctrl = FormTemplateFactorySmallBusiness.CreateBusinessIssueForm1Controls ( m_DesignerHost, m_ReferenceService );
			}
			else if ( TemplateForm.BusinessProductForm1 )
			{
				ctrl = FormTemplateFactorySmallBusiness.CreateBusinessProductForm1Controls ( m_DesignerHost, m_ReferenceService );
			}
			else if ( TemplateForm.BusinessPurchaseOrderForm1 )
			{
				ctrl = FormTemplateFactorySmallBusiness.CreateBusinessPurchaseOrderForm1Controls ( m_DesignerHost, m_ReferenceService );
			}
			else if ( TemplateForm.BusinessTaskForm1 )
			{
				ctrl = FormTemplateFactorySmallBusiness.CreateBusinessTaskForm1Controls ( m_DesignerHost, m_ReferenceService );
			}
			else if ( TemplateForm.BusinessTodoForm1 )
			{
				ctrl = FormTemplateFactorySmallBusiness.CreateBusinessTodoForm1Controls ( m_DesignerHost, m_ReferenceService );
			}
			// Use case templates
			else if ( TemplateForm.UseCase1 )
			{
				ctrl = FormTemplateFactoryUseCase.CreateUseCase1Controls ( m_DesignerHost, m_ReferenceService );
			}
			else if ( TemplateForm.UseCase2 )
			{
				ctrl = FormTemplateFactoryUseCase.CreateUseCase2Controls ( m_DesignerHost, m_ReferenceService );
			}
			else if ( TemplateForm.UseCase3 )
			{
				ctrl = FormTemplateFactoryUseCase.CreateUseCase3Controls ( m_DesignerHost, m_ReferenceService );
			}
			// Task panel templates
			else if ( TemplateForm.TaskPanel1 )
			{
				ctrl = FormTemplatesFactoryTaskPanel.CreateTaskPanel1Controls ( m_DesignerHost, m_ReferenceService );
			}
				
			// Handle the expanding rule
			if (!TemplateForm.DockControls)
			{
				// Without docking, the container is grown to be at least 20 pixels wider and
				// taller than the template, and it is never shrunk. For example, a 400 by 300
				// template in a form whose client area is 350 by 500 makes the client area 420 by
				// 500.
				if (cPrimarySelection is Form)
				{
					// For a Form, the client area is adjusted rather than Width and Height, so the
					// borders and caption do not use up the space the template needs.
					Form primaryForm = cPrimarySelection as Form;
					if (primaryForm.ClientSize.Width < ctrl.Width + 20)
						primaryForm.ClientSize = new System.Drawing.Size(ctrl.Width + 20, primaryForm.ClientSize.Height);
					if (primaryForm.ClientSize.Height < ctrl.Height + 20)
						primaryForm.ClientSize = new Size(primaryForm.ClientSize.Width, ctrl.Height + 20);
				}
				else
				{
					if (cPrimarySelection.Width < ctrl.Width + 20)
						cPrimarySelection.Width = ctrl.Width + 20;
					if (cPrimarySelection.Height < ctrl.Height + 20)
						cPrimarySelection.Height = ctrl.Height + 20;
				}
			}
			else
			{
				// When the template will be docked to fill, the container only has to be as large
				// as the template itself, with no margin.
				if (cPrimarySelection is Form)
				{
					Form primaryForm = cPrimarySelection as Form;
					if (primaryForm.ClientSize.Width < ctrl.Width)
						primaryForm.ClientSize = new System.Drawing.Size(ctrl.Width, primaryForm.ClientSize.Height);
					if (primaryForm.ClientSize.Height < ctrl.Height)
						primaryForm.ClientSize = new Size(primaryForm.ClientSize.Width, ctrl.Height);
				}
				else
				{
					if (cPrimarySelection.Width < ctrl.Width)
						cPrimarySelection.Width = ctrl.Width;
					if (cPrimarySelection.Height < ctrl.Height)
						cPrimarySelection.Height = ctrl.Height;
				}
			}

			// Add Control to parent		
			cPrimarySelection.Controls.Add (ctrl);
			// Docking is applied only after the control has been added, so it fills the container
			// whose size was just adjusted.
			if (TemplateForm.DockControls)
			        ctrl.Dock = DockStyle.Fill;

			// Select the newly created group
			m_SelectionService.SetSelectedComponents ( new Control[] {ctrl}, SelectionTypes.Replace );
			// EndInit runs last, after the whole tree has been added and selected.
			this.RunEndInit(ctrl);
		}

    /// <summary>
    /// Walks the new control tree depth first, parent before children. It calls
    /// ISupportInitialize.EndInit on every EditBox, ComboBox, DatePicker, RichEditBox and
    /// RichComboBox; the cast relies on those types implementing the interface.
    /// </summary>
    void RunEndInit(Control ctrl)
    {
        // Check if the control implements the specific interface.
		if (ctrl is EditBox || ctrl is ComboBox || ctrl is DatePicker || ctrl is RichEditBox || ctrl is RichComboBox)
			 ((System.ComponentModel.ISupportInitialize)ctrl).EndInit();
        // Every child is visited whatever its type, so matching controls nested inside panels or
        // group boxes are reached too.
        foreach ( Control c in ctrl.Controls )
        {
            this.RunEndInit(c);
        }
    }
		#endregion OnControlFormTemplate

		#region OnControlFormBuilder
		/// <summary>
		/// Handler for the form-builder verb. Depending on the primary selection, it reads one row
		/// from a SQL Server or OLE DB source, or uses a DataSet directly, to learn the column
		/// names. It then shows a new FormBuilderToolForm beside the designed root control and
		/// hooks drag handlers on the root and its nested containers, so items dragged from that
		/// form create controls where they are dropped.
		/// </summary>
		public void OnControlFormBuilder(object sender, EventArgs e)
		{
			//close the previous tool form.
			if ( m_ToolForm != null )
			{
				// The previous tool form is closed and disposed before the selection is examined,
				// so it is gone even when no new form is shown.
				m_ToolForm.Close();
				m_ToolForm.Dispose();
			}
			DataSet ds;
			// The branches are tested in order: SqlDataAdapter, OleDbDataAdapter, SqlCommand,
			// OleDbCommand, DataSet. Any other selection leaves no tool form on screen.
			if ( m_SelectionService.PrimarySelection is SqlDataAdapter ) 
			{
				SqlDataAdapter currentSqlDataAdapter =  m_SelectionService.PrimarySelection as SqlDataAdapter;
				// A null SelectCommand is tested first, so the later tests never dereference it. A
				// missing or empty query ends the handler silently.
				if (currentSqlDataAdapter.SelectCommand == null || 
					currentSqlDataAdapter.SelectCommand.CommandText == null || 
					currentSqlDataAdapter.SelectCommand.CommandText == string.Empty)
				{
					return;
				}

				//open the connection from command to get the database schema
				try
				{
					((SqlDataAdapter)currentSqlDataAdapter).SelectCommand.Connection.Close();
				}
				catch{}
					
				// If opening fails, the user is asked for a password. The builder sets it, quoted, in
				// the connection string, and it stays on the selected component's connection.
				try 
				{
					((SqlDataAdapter)currentSqlDataAdapter).SelectCommand.Connection.Open();
				}
				catch 
				{
					// The prompt is prefilled with the user id parsed from the current connection
					// string. Cancelling the prompt abandons the form builder.
					FormManagerDesignerConnectionPassword passwordForm = new FormManagerDesignerConnectionPassword();
					passwordForm.UserNameText = GetUserId(((SqlDataAdapter)currentSqlDataAdapter).SelectCommand.Connection.ConnectionString);
					if (passwordForm.ShowDialog() != DialogResult.OK)
					{
						return;
					}
					else
					{
						// The builder parses the existing connection string, keeps its other keys
						// and replaces only the password before writing the string back.
						SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(((SqlDataAdapter)currentSqlDataAdapter).SelectCommand.Connection.ConnectionString);
						builder.Password = passwordForm.PasswordText;
						((SqlDataAdapter)(currentSqlDataAdapter)).SelectCommand.Connection.ConnectionString = builder.ConnectionString;
					}
				}
				// Drop handlers are attached to the designed root control and its nested
				// containers before the tool form appears, so drops work as soon as the form is
				// shown.
				System.Windows.Forms.Control ctrlSql = m_DesignerHost.RootComponent as System.Windows.Forms.Control;
				InitHandlers(ctrlSql);

				//retrieve one record
				SqlCommand command = new SqlCommand(((SqlDataAdapter)currentSqlDataAdapter).SelectCommand.CommandText, ((SqlDataAdapter)currentSqlDataAdapter).SelectCommand.Connection);
				// The query is copied into a new command, so the TOP 1 rewrite never changes the
				// selected component's CommandText. The test is a plain substring search on the
				// lowercased text, so any occurrence of "top " anywhere in the text leaves the
				// query unchanged.
				if (command.CommandText.ToLower().IndexOf("top ") == -1)
				{
					Match match = Regex.Match(command.CommandText, @"\bselect\s", RegexOptions.IgnoreCase);
					// Substring(match.Index + 6) keeps the space, tab or line break after "select". For
					// example, "select a from t" becomes "SELECT TOP 1  a from t". Text without such a
					// "select", such as the name of a stored procedure, runs as it is.
					if (match.Success)
						command.CommandText = "SELECT TOP 1 "+command.CommandText.Substring(match.Index+6);
				}
				// Fill opens the connection itself if it is closed and returns it to the state it
				// was in. After a failed Open, this is how the new password gets used.
				SqlDataAdapter schemaAdapter = new SqlDataAdapter(command);
				ds = new DataSet();
				// Only the column schema is used, and Fill builds the table's columns even when no
				// row matches.
				schemaAdapter.Fill(ds);

				//fill an array with column names
				string[] columnNames = new string[ds.Tables[0].Columns.Count];
				// The names keep the order of the query's select list; column types are not passed
				// on.
				for (int i=0; i<columnNames.Length;i++)
				{
					columnNames[i] = ds.Tables[0].Columns[i].ColumnName;
				}
				// Besides the column names, the tool form receives the selection service and the
				// FormManager component.
				m_ToolForm = new FormBuilderToolForm(columnNames, m_SelectionService, this.Component);
				
				// The tool form goes just to the right of the root control. The root's location is
				// converted to screen coordinates through its parent and then moved right by the
				// root's width plus 2 pixels.
				System.Windows.Forms.Control cntl = (System.Windows.Forms.Control)m_DesignerHost.RootComponent;
				Point location = cntl.Parent.PointToScreen(cntl.Location);
				location.Offset(cntl.Width+2,0);

				// WorkingArea is the screen area outside taskbars. For example, with a working
				// area 1920 wide, a 300-wide tool form and location.X at 1700, 1700 + 300 > 1920,
				// so X becomes 1920 - 2 - 300 = 1618. A location above y = 2 is moved down to 2.
				Rectangle bounds = Screen.FromHandle(cntl.Handle).WorkingArea;

				// Make sure the form doesn't run off the right side of the screen
				if (location.X + m_ToolForm.Width > bounds.Width)
					location.X = bounds.Width - 2 - m_ToolForm.Width;

				// Make sure the form doesn't run off the top of the screen
				if (location.Y < 2)
					location.Y = 2;

				m_ToolForm.Top = location.Y;
				m_ToolForm.Left = location.X;
				// The tool form takes the root control's height so the two line up side by side.
				m_ToolForm.Height = cntl.Height;
				m_ToolForm.Show();
			} 
			//fill datatable to retrieve columns
			else if (m_SelectionService.PrimarySelection is OleDbDataAdapter ) 
			{
				// Same flow as the SqlDataAdapter branch, using the OLE DB types: check the query,
				// reopen or prompt, attach handlers, read one row and place the tool form.
				OleDbDataAdapter currentOleDbDataAdapter = m_SelectionService.PrimarySelection as OleDbDataAdapter;
				if (currentOleDbDataAdapter.SelectCommand == null || 
					currentOleDbDataAdapter.SelectCommand.CommandText == null || 
					currentOleDbDataAdapter.SelectCommand.CommandText == string.Empty)
				{
					return;
				}

				//open the connection from command to get the database schema
				try
				{
					((OleDbDataAdapter)currentOleDbDataAdapter).SelectCommand.Connection.Close();
				}
				catch{}
					
				try 
				{
					((OleDbDataAdapter)currentOleDbDataAdapter).SelectCommand.Connection.Open();
				}
				catch 
				{
					FormManagerDesignerConnectionPassword passwordForm = new FormManagerDesignerConnectionPassword();
					passwordForm.UserNameText = GetUserId(((OleDbDataAdapter)currentOleDbDataAdapter).SelectCommand.Connection.ConnectionString);
					if (passwordForm.ShowDialog() != DialogResult.OK)
					{
						return;
					}
					else
					{
						OleDbConnectionStringBuilder builder = new OleDbConnectionStringBuilder(((OleDbDataAdapter)currentOleDbDataAdapter).SelectCommand.Connection.ConnectionString);
						// OleDbConnectionStringBuilder has no Password property, so the key named
						// Password is set or added through the indexer.
						builder["Password"] = passwordForm.PasswordText;
						((OleDbDataAdapter)(currentOleDbDataAdapter)).SelectCommand.Connection.ConnectionString = builder.ConnectionString;
					}
				}
				System.Windows.Forms.Control ctrlOleDb = m_DesignerHost.RootComponent as System.Windows.Forms.Control;
				InitHandlers(ctrlOleDb);

				//retrieve one record
				OleDbCommand command = new OleDbCommand(((OleDbDataAdapter)currentOleDbDataAdapter).SelectCommand.CommandText, ((OleDbDataAdapter)currentOleDbDataAdapter).SelectCommand.Connection);
				// Same TOP 1 rewrite as in the SqlDataAdapter branch: the text after the matched
				// select word is kept and prefixed with SELECT TOP 1.
				if (command.CommandText.ToLower().IndexOf("top ") == -1)
				{
					Match match = Regex.Match(command.CommandText, @"\bselect\s", RegexOptions.IgnoreCase);
					if (match.Success)
						command.CommandText = "SELECT TOP 1 "+command.CommandText.Substring(match.Index+6);
				}
				OleDbDataAdapter schemaAdapter = new OleDbDataAdapter(command);
				ds = new DataSet();
				((OleDbDataAdapter)(schemaAdapter)).Fill(ds);

				//fill an array with column names
				string[] columnNames = new string[ds.Tables[0].Columns.Count];
				for (int i=0; i<columnNames.Length;i++)
				{
					columnNames[i] = ds.Tables[0].Columns[i].ColumnName;
				}
				m_ToolForm = new FormBuilderToolForm(columnNames, m_SelectionService, this.Component);
				
				System.Windows.Forms.Control cntl = (System.Windows.Forms.Control)m_DesignerHost.RootComponent;
				Point location = cntl.Parent.PointToScreen(cntl.Location);
				location.Offset(cntl.Width+2,0);

				Rectangle bounds = Screen.FromHandle(cntl.Handle).WorkingArea;

				// Make sure the form doesn't run off the right side of the screen
				if (location.X + m_ToolForm.Width > bounds.Width)
					location.X = bounds.Width - 2 - m_ToolForm.Width;

				// Make sure the form doesn't run off the top of the screen
				if (location.Y < 2)
					location.Y = 2;

				m_ToolForm.Top = location.Y;
				m_ToolForm.Left = location.X;
				m_ToolForm.Height = cntl.Height;
				m_ToolForm.Show();
			}
			else if (m_SelectionService.PrimarySelection is SqlCommand)
			{
				SqlCommand currentSqlCommand = m_SelectionService.PrimarySelection as SqlCommand;
				// Unlike the adapter branches, a command is accepted only when its lowercased text
				// starts with "select" at position 0. Leading spaces or another first keyword end
				// the handler.
				if (currentSqlCommand.CommandText == null || 
					currentSqlCommand.CommandText == string.Empty ||
					currentSqlCommand.CommandText.ToLower().IndexOf("select") != 0)
				{
					return;
				}

				//open the connection from command to get the database schema
				try
				{
					((SqlCommand)currentSqlCommand).Connection.Close();
				}
				catch{}
					
				try 
				{
					((SqlCommand)currentSqlCommand).Connection.Open();
				}
				catch 
				{
					FormManagerDesignerConnectionPassword passwordForm = new FormManagerDesignerConnectionPassword();
					passwordForm.UserNameText = GetUserId(((SqlCommand)currentSqlCommand).Connection.ConnectionString);
					if (passwordForm.ShowDialog() != DialogResult.OK)
					{
						return;
					}
					else
					{
						SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(((SqlCommand)currentSqlCommand).Connection.ConnectionString);
						builder.Password = passwordForm.PasswordText;
						((SqlCommand)(currentSqlCommand)).Connection.ConnectionString = builder.ConnectionString;
					}
				}
				System.Windows.Forms.Control ctrlSql = m_DesignerHost.RootComponent as System.Windows.Forms.Control;
				InitHandlers(ctrlSql);

				//retrieve one record
				SqlCommand command = new SqlCommand(((SqlCommand)currentSqlCommand).CommandText, ((SqlCommand)currentSqlCommand).Connection);
				if (command.CommandText.ToLower().IndexOf("top ") == -1)
				{
					Match match = Regex.Match(command.CommandText, @"\bselect\s", RegexOptions.IgnoreCase);
					if (match.Success)
						command.CommandText = "SELECT TOP 1 "+command.CommandText.Substring(match.Index+6);
				}
				// The copy, not the selected command, is handed to a new adapter, so the selected
				// component's text is left as it was.
				SqlDataAdapter schemaAdapter = new SqlDataAdapter(command);
				ds = new DataSet();
				schemaAdapter.Fill(ds);

				//fill an array with column names
				string[] columnNames = new string[ds.Tables[0].Columns.Count];
				for (int i=0; i<columnNames.Length;i++)
				{
					columnNames[i] = ds.Tables[0].Columns[i].ColumnName;
				}
				m_ToolForm = new FormBuilderToolForm(columnNames, m_SelectionService, this.Component);
				
				System.Windows.Forms.Control cntl = (System.Windows.Forms.Control)m_DesignerHost.RootComponent;
				Point location = cntl.Parent.PointToScreen(cntl.Location);
				location.Offset(cntl.Width+2,0);

				Rectangle bounds = Screen.FromHandle(cntl.Handle).WorkingArea;

				// Make sure the form doesn't run off the right side of the screen
				if (location.X + m_ToolForm.Width > bounds.Width)
					location.X = bounds.Width - 2 - m_ToolForm.Width;

				// Make sure the form doesn't run off the top of the screen
				if (location.Y < 2)
					location.Y = 2;

				m_ToolForm.Top = location.Y;
				m_ToolForm.Left = location.X;
				m_ToolForm.Height = cntl.Height;
				m_ToolForm.Show();
			} 
			else if (m_SelectionService.PrimarySelection is OleDbCommand ) 
			{
				// OLE DB command branch, with the same checks, password handling and placement as
				// the SqlCommand branch.
				OleDbCommand currentOleDbCommand = m_SelectionService.PrimarySelection as OleDbCommand;
				if (currentOleDbCommand.CommandText == null || 
					currentOleDbCommand.CommandText == string.Empty ||
					currentOleDbCommand.CommandText.ToLower().IndexOf("select") != 0)
				{
					return;
				}

				//open the connection from command to get the database schema
				try
				{
					((OleDbCommand)currentOleDbCommand).Connection.Close();
				}
				catch{}
					
				try 
				{
					((OleDbCommand)currentOleDbCommand).Connection.Open();
				}
				catch 
				{
					FormManagerDesignerConnectionPassword passwordForm = new FormManagerDesignerConnectionPassword();
					passwordForm.UserNameText = GetUserId(((OleDbCommand)currentOleDbCommand).Connection.ConnectionString);
					if (passwordForm.ShowDialog() != DialogResult.OK)
					{
						return;
					}
					else
					{
						OleDbConnectionStringBuilder builder = new OleDbConnectionStringBuilder(((OleDbCommand)currentOleDbCommand).Connection.ConnectionString);
						builder["Password"] = passwordForm.PasswordText;
						((OleDbCommand)(currentOleDbCommand)).Connection.ConnectionString = builder.ConnectionString;
					}
				}
				System.Windows.Forms.Control ctrlOleDb = m_DesignerHost.RootComponent as System.Windows.Forms.Control;
				InitHandlers(ctrlOleDb);

				//retrieve one record
				OleDbCommand command = new OleDbCommand(((OleDbCommand)currentOleDbCommand).CommandText, ((OleDbCommand)currentOleDbCommand).Connection);
				if (command.CommandText.ToLower().IndexOf("top ") == -1)
				{
					Match match = Regex.Match(command.CommandText, @"\bselect\s", RegexOptions.IgnoreCase);
					if (match.Success)
						command.CommandText = "SELECT TOP 1 "+command.CommandText.Substring(match.Index+6);
				}
				OleDbDataAdapter schemaAdapter = new OleDbDataAdapter(command);
				ds = new DataSet();
				((OleDbDataAdapter)(schemaAdapter)).Fill(ds);

				//fill an array with column names
				string[] columnNames = new string[ds.Tables[0].Columns.Count];
				for (int i=0; i<columnNames.Length;i++)
				{
					columnNames[i] = ds.Tables[0].Columns[i].ColumnName;
				}
				m_ToolForm = new FormBuilderToolForm(columnNames, m_SelectionService, this.Component);
				
				System.Windows.Forms.Control cntl = (System.Windows.Forms.Control)m_DesignerHost.RootComponent;
				Point location = cntl.Parent.PointToScreen(cntl.Location);
				location.Offset(cntl.Width+2,0);

				Rectangle bounds = Screen.FromHandle(cntl.Handle).WorkingArea;

				// Make sure the form doesn't run off the right side of the screen
				if (location.X + m_ToolForm.Width > bounds.Width)
					location.X = bounds.Width - 2 - m_ToolForm.Width;

				// Make sure the form doesn't run off the top of the screen
				if (location.Y < 2)
					location.Y = 2;

				m_ToolForm.Top = location.Y;
				m_ToolForm.Left = location.X;
				m_ToolForm.Height = cntl.Height;
				m_ToolForm.Show();
			} 
			else if ( m_SelectionService.PrimarySelection is DataSet )
			{
				DataSet currentDs = m_SelectionService.PrimarySelection as DataSet;
				// Drop handlers are still installed, because dropping items from the tool form is
				// how controls get created.
				System.Windows.Forms.Control ctrlOleDb = m_DesignerHost.RootComponent as System.Windows.Forms.Control;
				InitHandlers(ctrlOleDb);

				// A DataSet needs no query or connection: the tool form is built straight from it,
				// through a constructor that takes neither the selection service nor the
				// component.
				m_ToolForm = new FormBuilderToolForm(currentDs);
				
				System.Windows.Forms.Control cntl = (System.Windows.Forms.Control)m_DesignerHost.RootComponent;
				Point location = cntl.Parent.PointToScreen(cntl.Location);
				location.Offset(cntl.Width+2,0);

				Rectangle bounds = Screen.FromHandle(cntl.Handle).WorkingArea;

				// Make sure the form doesn't run off the right side of the screen
				if (location.X + m_ToolForm.Width > bounds.Width)
					location.X = bounds.Width - 2 - m_ToolForm.Width;

				// Make sure the form doesn't run off the top of the screen
				if (location.Y < 2)
					location.Y = 2;

				m_ToolForm.Top = location.Y;
				m_ToolForm.Left = location.X;
				m_ToolForm.Height = cntl.Height;
				m_ToolForm.Show();
			}
			
		}

		/// <summary>
		/// Reads the User ID value from a connection string for the password prompt. It looks for
		/// "User ID", then "user id"; other casings give an empty string. It skips 8 characters,
		/// the key plus "=", and reads up to the next semicolon or the end. For "Data Source=x;User
		/// ID=sa;Password=p" the key starts at 14 and the next ';' is at 24, giving Substring(22,
		/// 2) = "sa". The fixed skip assumes "=" directly follows the key.
		/// </summary>
		private string GetUserId(string command)
		{
			int userIdStartIndex = command.IndexOf("User ID");
			if (userIdStartIndex == -1)
			{
				userIdStartIndex = command.IndexOf("user id");
			}
			if (userIdStartIndex == -1)
			{
				return string.Empty;
			}
			// The semicolon search starts just past the key's first character, so it finds the
			// separator that ends this key's value.
			int userIdEndIndex = command.IndexOf(";",userIdStartIndex+1);
			string userId = string.Empty;
			if (userIdEndIndex != -1)
			{
				userId = command.Substring(userIdStartIndex+8,userIdEndIndex-userIdStartIndex-8);
			}
			else
			{
				userId = command.Substring(userIdStartIndex+8);
			}
			return userId;
		}

		/// <summary>
		/// initialize all controls in the control collection
		/// </summary>
		private void InitHandlers(System.Windows.Forms.Control ctrl)
		{
			// Tab controls get no handlers of their own but are still walked below, so their tab
			// pages do get them.
			if (!(ctrl is TabControl || ctrl is System.Windows.Forms.TabControl))
			{
				// Detaching before attaching keeps exactly one of each handler, since removing a
				// handler that is not attached does nothing and every verb use calls this again.
				// DragEnter shares the DragOver handler so the effect is set as soon as the cursor
				// enters.
				ctrl.DragEnter -= new DragEventHandler(ctrl_DragOver);
				ctrl.DragOver -= new DragEventHandler(ctrl_DragOver);
				ctrl.DragDrop -= new DragEventHandler(ctrl_DragDrop);
				
				ctrl.DragOver += new DragEventHandler(ctrl_DragOver);
				ctrl.DragEnter += new DragEventHandler(ctrl_DragOver);
				ctrl.DragDrop += new DragEventHandler(ctrl_DragDrop);
			}

			// Only container-like children are walked. Leaf controls such as text boxes get no
			// drop handlers, so a drop is handled only by the container that raised the event.
			foreach (System.Windows.Forms.Control c in ctrl.Controls)
			{
				if (c is IContainerControl || c is ContainerPanel || 
					c is ScrollableControl || c is GroupBox || c is System.Windows.Forms.GroupBox ||
					c is TabPage || c is System.Windows.Forms.TabPage ||
					c is TabControl || c is System.Windows.Forms.TabControl)
				{
					InitHandlers(c);
				}
			}
		}

		/// <summary>
		/// Marks the drag as a move when any format in the data object holds a ListViewItem, which
		/// the drop handler expects to come from the tool form's list; otherwise the effect is left
		/// unchanged.
		/// </summary>
		private void ctrl_DragOver(object sender, DragEventArgs e)
		{
			
			string[] formats =  e.Data.GetFormats();
			for (int i=0;i<formats.Length;i++)
			{
				object data = e.Data.GetData(formats[i]);
				if (data is System.Windows.Forms.ListViewItem)
				{
					e.Effect = DragDropEffects.Move;
					break;
				}
			}
		}

		/// <summary>
		/// Turns a dropped list item into a control. The item's Tag holds the column name, and its
		/// list's parent is the tool form, which maps the trimmed name to a control type.
		/// FormBuilderFactory.CreateControl then receives the client point as top then left, the
		/// container that raised the event as parent, the untrimmed column name, both services and
		/// the settings.
		/// </summary>
		private void ctrl_DragDrop(object sender, DragEventArgs e)
		{

			string[] formats =  e.Data.GetFormats();
			// Settings are read from disk on every drop, before any format is inspected, so
			// changes to the settings file take effect on the next drop.
			FormBuilderSettings formBuilderSettings = GetFormBuilderSettings();
			for (int i=0;i<formats.Length;i++)
			{
				object data = e.Data.GetData(formats[i]);
				if (data is System.Windows.Forms.ListViewItem)
				{
					System.Windows.Forms.ListViewItem item = data as System.Windows.Forms.ListViewItem;
					FormBuilderToolForm toolForm = item.ListView.Parent as FormBuilderToolForm;
					string columnName = item.Tag as string;
					Type controlType = toolForm.GetColumnControlType(columnName.Trim());
					// e.X and e.Y are screen coordinates. For a borderless container whose client
					// origin is at screen (500, 300), a drop at (620, 340) becomes client point
					// (120, 40).
					Point location = new Point(e.X, e.Y);
					System.Windows.Forms.Control sendCtrl = (System.Windows.Forms.Control)sender;
					location = sendCtrl.PointToClient(location);
					FormBuilderFactory.CreateControl(controlType, location.Y, location.X, sendCtrl, 
						columnName, this.m_DesignerHost, this.m_ReferenceService, formBuilderSettings);
					// Only the first ListViewItem found among the formats is used.
					break;
				}
			}
		}
		#endregion

		#region SelectionService
		/// <summary>
		/// Updates the designer verbs to match the current selection.
		/// </summary>
		public void OnSelectionServiceChanged(object sender, EventArgs e)
		{
			// Every selection change first strips both verbs and then adds back those that fit the
			// new primary selection, so repeated selections do not pile up copies. All exceptions
			// are swallowed, so a failing service or an unexpected selection only leaves fewer
			// verbs.
			try
			{
				try
				{
					// change the formverbs
					IMenuCommandService mcs = (IMenuCommandService) GetService(typeof(IMenuCommandService));
					if (mcs != null)
					{
						DesignerVerb verbToRemove = null;
						DesignerVerb verbToRemove2 = null;
						// Verbs are matched by text as well as by reference, which also removes
						// same-text verbs added under other designer instances.
						foreach (DesignerVerb dv in mcs.Verbs)
						{
							if (dv.Text == "EntrySet Form Builder...")
							{
								verbToRemove = dv;
							}
							else if (dv.Text == "EntrySet Form Templates...")
							{
								verbToRemove2 = dv;
							}
						}

						// try remove the verb first so we don't get multiple verbs
						try
						{
							mcs.RemoveVerb(this.m_VerbControlFormBuilder);
						}
						catch{}
						try
						{
							mcs.RemoveVerb(this.m_VerbControlFormTemplate);
						}
						catch {}
						
						if (verbToRemove != null)
						{
							try
							{
								mcs.RemoveVerb(verbToRemove);
							}
							catch{}
						}
						if (verbToRemove2 != null)
						{
							try
							{
								mcs.RemoveVerb(verbToRemove2);
							}
							catch{}
						}

						// With nothing selected, both verbs stay removed.
						if (m_SelectionService != null && m_SelectionService.PrimarySelection != null)
						{
							// add the control form builder option
							if ( m_SelectionService.PrimarySelection is IContainerControl || 
									m_SelectionService.PrimarySelection is System.Windows.Forms.Panel ||
									m_SelectionService.PrimarySelection is System.Windows.Forms.Form ||
									m_SelectionService.PrimarySelection is ContainerPanel ||
									m_SelectionService.PrimarySelection is GroupBox ||
								m_SelectionService.PrimarySelection is System.Windows.Forms.GroupBox ||
								m_SelectionService.PrimarySelection is FormManager ||
								m_SelectionService.PrimarySelection.GetType().Namespace.StartsWith ( "ObriRex.EntrySet.Controls")
								)
							{
								// The template verb is offered for containers, the FormManager and
								// types in the library's namespace. If the test reaches the
								// Namespace check for a type with no namespace, it throws; the
								// outer catch absorbs that, and neither verb is added.
								try
								{
									mcs.AddVerb(m_VerbControlFormTemplate);
								}
								catch {}
							}

							// The form-builder verb requires a data adapter, command or DataSet as
							// the primary selection.
							if ( 
                                    m_SelectionService.PrimarySelection is SqlDataAdapter ||
                                    m_SelectionService.PrimarySelection is DataSet ||
                                    m_SelectionService.PrimarySelection is OleDbDataAdapter ||
                                    m_SelectionService.PrimarySelection is SqlCommand ||
                                    m_SelectionService.PrimarySelection is OleDbCommand
                                )
							{
								if (m_SelectionService.PrimarySelection != null)
								{
									Type controlType;
									try 
									{
										// The verb is added only when the assembly that defines
										// the root component's type reports a runtime version
										// string starting with "v1". Any exception here, such as a
										// missing root component, is ignored and the verb is
										// simply left out.
										controlType = this.m_DesignerHost.RootComponent.GetType();
										if (controlType.Assembly.ImageRuntimeVersion.StartsWith("v1"))
										{
											mcs.AddVerb(m_VerbControlFormBuilder);
										}
									}
									catch {}
								}
							}
						}
					}
				}
				catch (Exception)
				{
				}
			}
			catch
			{
			}
		}

        /// <summary>
        /// Loads the form builder settings from an XML file in a fixed folder under the user's
        /// local application data, creating the folder if needed. Without the file, a new
        /// FormBuilderSettings with its own defaults is returned. A malformed file makes
        /// Deserialize throw, and the exception reaches the drop handler.
        /// </summary>
        private static FormBuilderSettings GetFormBuilderSettings()
        {
            FormBuilderSettings fbSettings = new FormBuilderSettings();
            // The path ends with a backslash, so the file name is appended directly when the file
            // is opened.
            string path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\ObriRex\\";
            if (!Directory.Exists(path))
            {
                // The folder is created even though nothing is written here, so it exists after
                // the first drop.
                Directory.CreateDirectory(path);
            }
            // Without the file, the FormBuilderSettings created above is returned as it is.
            if (File.Exists(path + "\\EntrySet.Controls.FormBuilder.settings"))
            {
                XmlSerializer ser = new XmlSerializer(typeof(FormBuilderSettings));
                FileStream fs1 = File.Open(path + "EntrySet.Controls.FormBuilder.settings", FileMode.Open, FileAccess.Read);
                fbSettings = ser.Deserialize(fs1) as FormBuilderSettings;
                fs1.Close();
            }
            return fbSettings;
        }

		/// <summary>
		/// Finds the container under the mouse. It starts from parent, steps down through
		/// GetChildAtPoint to the deepest child under the current mouse position, then climbs
		/// Parent until it reaches a container type such as IContainerControl, ScrollableControl,
		/// GroupBox, a tab control or page, or ContainerPanel. A Form is a ScrollableControl, so
		/// the climb stops at the form if nothing nearer qualifies.
		/// </summary>
		private System.Windows.Forms.Control FindChildAtPoint (System.Windows.Forms.Control parent)
		{
			// The mouse position is converted into each control's own client coordinates at each
			// step, since GetChildAtPoint expects a point relative to that control.
			while (parent.GetChildAtPoint(parent.PointToClient(System.Windows.Forms.Control.MousePosition)) != null)
				parent = parent.GetChildAtPoint(parent.PointToClient(System.Windows.Forms.Control.MousePosition));

			// The descent can end on a leaf control such as a label, so this loop moves back up
			// until a control that can hold children is found.
			while(!((parent is IContainerControl) || (parent is ContainerPanel)||(parent is System.Windows.Forms.ScrollableControl) 
				||(parent is GroupBox)||(parent is System.Windows.Forms.GroupBox)
                ||(parent is TabPage)||(parent is System.Windows.Forms.TabPage)||(parent is TabControl) || (parent is System.Windows.Forms.TabControl)))
			{
				parent = parent.Parent;
			}
			return parent;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets an collection of associated components to the component associated with the designer.
		/// </summary>
		public override System.Collections.ICollection AssociatedComponents
		{
			get 
			{
				// Returning the Styles collection ties the styles to the FormManager in designer
				// operations such as copy and delete, so they go along with it.
				return ((FormManager)this.Component).Styles;
			}
		}
		#endregion
    }
}
