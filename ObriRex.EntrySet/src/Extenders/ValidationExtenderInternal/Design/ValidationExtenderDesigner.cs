/*
 * Design-time designer for ValidationExtender. Initialize takes the extender, subscribes to
 * selection changes and hands the extender and itself to a ValidationExtenderDesignerForm created
 * with the designer; Dispose unsubscribes and closes that form. Each selection change passes the
 * newly selected control to the form and removes a "Validation Editor" verb from the menu command
 * service. The verb list offers only an About entry, OnValidationEditor places the form beside the
 * host form, and UpdateCode marks the extender as changed.
 */
using System;

using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using ObriRex.EntrySet.Common;
using System.Windows.Forms;
using ObriRex.EntrySet.Extenders.ValidationExtender;
using ObriRex.EntrySet.Controls.Design;

namespace ObriRex.EntrySet.Extenders.ValidationExtenderInternal.Design
{
	[
Serializable,
	ToolboxItem (false), 
	DesignTimeVisible(false)
	]
	internal class ValidationExtenderDesigner : ComponentDesigner
	{
		private ISelectionService m_oSelectionService = null;
		private ObriRex.EntrySet.Extenders.ValidationExtender.ValidationExtender m_Extender = null;

		private ValidationExtenderDesignerForm m_DesignerForm = new ValidationExtenderDesignerForm();

		public ValidationExtenderDesigner()
		{
		}

		public override void Initialize(IComponent component)
		{
			base.Initialize(component);
			// The result is null when the component is not a ValidationExtender, and the form
			// receives that same value.
			this.m_Extender = component as ObriRex.EntrySet.Extenders.ValidationExtender.ValidationExtender;

			m_oSelectionService = (ISelectionService)this.GetService(typeof(ISelectionService));
			m_oSelectionService.SelectionChanged += new EventHandler(OnSelectionServiceChanged);

			this.m_DesignerForm.Extender = this.m_Extender;
			this.m_DesignerForm.Designer = this;
		}

		protected override void Dispose(bool disposing)
		{
			// Unsubscribing with a new delegate works because delegates compare equal by target
			// and method.
			if (m_oSelectionService != null)
				m_oSelectionService.SelectionChanged -= new EventHandler(OnSelectionServiceChanged);
			// Close and Dispose are guarded separately, so a failure in Close does not skip
			// Dispose, and neither failure skips base.Dispose.
			try
			{
				this.m_DesignerForm.Close();
			}
			catch{}
			try
			{
				this.m_DesignerForm.Dispose();
			}
			catch{}
			base.Dispose (disposing);
		}

		public void OnSelectionServiceChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Selections that are not controls are ignored, and the form keeps its previous
				// control.
				Control ctrl = m_oSelectionService.PrimarySelection as Control;
				if (ctrl == null)
					return;

				this.m_DesignerForm.SelectedControl = ctrl;

				IMenuCommandService s = (IMenuCommandService)this.GetService(typeof(IMenuCommandService));
				if (s != null)
				{
					DesignerVerb verb = null;
					// The loop keeps the last verb with matching text, so each call removes at
					// most one such verb. Exceptions are traced rather than rethrown.
					foreach (DesignerVerb v in s.Verbs)
					{
						if (v.Text == "Validation Editor")
						{
							verb = v;
						}
					}
					if (verb != null)
					{
						s.RemoveVerb(verb);
					}
				}
			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex.ToString());
			}
		}

		public void OnVisualAbout(object sender, System.EventArgs e)
		{
			AboutForm form = new AboutForm();
			form.ShowDialog();
		}

		/// <summary>
		/// Raises changing and then changed for the extender's Modifiers property, with null old
		/// and new values, so the designer treats the extender as modified.
		/// </summary>
		public void UpdateCode()
		{
			RaiseComponentChanging(TypeDescriptor.GetProperties(this.m_Extender)["Modifiers"]);
			RaiseComponentChanged(TypeDescriptor.GetProperties(this.m_Extender)["Modifiers"], null, null);
		}

		/// <summary>
		/// Hides the form first, then uses the first Form in the container. The form is shown again
		/// only if that Form has a parent; it is placed at the Form's screen position moved right
		/// by Width + 2. For example, a width of 400 shifts it 402 pixels.
		/// </summary>
		public void OnValidationEditor(object sender, System.EventArgs e)
		{
			this.m_DesignerForm.Hide();
			Form frm = null;

			foreach(System.ComponentModel.Component component in this.m_Extender.Container.Components)
			{
				if (component is Form)
				{
					frm = component as Form;
					break;
				}
			}

			if (frm != null && frm.Parent != null)
			{
				System.Drawing.Point pos = frm.Parent.PointToScreen(frm.Location);
				pos.Offset(frm.Width + 2, 0);
				this.m_DesignerForm.Location = pos;
				this.m_DesignerForm.Show();
			}
		}

		/// <summary>
		/// Builds a new collection on each read, holding the single About verb.
		/// </summary>
		public override DesignerVerbCollection Verbs
		{
			get
			{
				DesignerVerbCollection verbs = new DesignerVerbCollection();
				verbs.Add(new DesignerVerb("About .NET WinForms Suite", new EventHandler(OnVisualAbout)));

				return verbs;
			}
		}

	}

}
