/*
 * Supplies the Windows Forms design-time behaviour for the DatePicker control. Initialize runs
 * first: it resolves the designer services, replaces the host's Copy command and builds a floating
 * help button. Most other members rely on the fields it sets. While the control sits on the design
 * surface, the designer does several things. A Label or RichLabel dropped on the picker becomes
 * its sticky label. Preset styles are applied with change notifications. Mouse messages show,
 * drive and remove the help button. A lock verb appears when the picker is inside a
 * ContainerPanel. A nested DesignerActionList exposes Format and CustomFormat as smart-tag
 * properties.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design.Behavior;
using System.Reflection;
using System.ComponentModel.Design;  // IDesignerHost
using System.ComponentModel.Design.Serialization;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Controls.Design
{
	/// <summary>
	/// ToolboxItem(false) keeps the designer off the toolbox, and DesignTimeVisible(false) keeps it
	/// from appearing as a component on design surfaces.
	/// </summary>
	[ToolboxItem(false),DesignTimeVisible(false)]
	internal class DatePickerDesigner : ControlDesigner
	{
		/// <summary>
		/// WndProc compares incoming message ids against these Win32 mouse message values.
		/// </summary>
		private const int WM_LBUTTONDOWN = 0x0201;
		private const int WM_LBUTTONUP = 0x0202;
		private const int WM_MOUSEMOVE = 0x0200;
		private const int WM_MOUSEENTER = 0x02a1;
		private const int WM_MOUSELEAVE = 0x02a3;

		/// <summary>
		/// The designed control, cast from Control in Initialize; members here dereference it
		/// without null checks, so they depend on Initialize having run.
		/// </summary>
		private DatePicker m_DatePicker = null;
		private ISelectionService m_oSelectionService;
		private IDesignerSerializationService m_oDesignerSerializationService;
		/// <summary>
		/// Created in Initialize but not parented until the first mouse move, when WndProc adds it
		/// to the picker's children; WndProc removes it again when the mouse leaves.
		/// </summary>
		protected HelpMeButtonCtrl m_HelpMeButtonCtrl = null;
		private IDesignerHost m_DesignerHost;
		private bool m_SelectionChanging = false;
		private IComponentChangeService m_ComponentChangeService;

		private IMenuCommandService m_MenuService;

		/// <summary>
		/// The host's original Copy command, kept so OnCopy can delegate to it and Dispose can put
		/// it back.
		/// </summary>
		private MenuCommand m_OldCmdCopy;
		/// <summary>
		/// Replacement Copy command registered under the same StandardCommands.Copy id as the
		/// original.
		/// </summary>
		private MenuCommand m_CopyCmd;

		/// <summary>
		/// Rebuilt on every read of Verbs, so its caption always matches the panel's current lock
		/// state.
		/// </summary>
		DesignerVerb m_VerbLock = null;

		/// <summary>
		/// Nearest ContainerPanel ancestor, recorded by the Verbs getter; OnLockUnlockControls
		/// toggles the lock through this field, so it is only set once Verbs has been read while
		/// the picker is inside a panel.
		/// </summary>
		ContainerPanel m_ContainerPanel = null;

		#region initialize

		public DatePickerDesigner()
		{
		}

		/// <summary>
		/// Runs when a new picker is placed on the surface and copies the root component's font
		/// into the picker's style so the new control matches its form; it reads m_DesignerHost,
		/// which Initialize assigns beforehand.
		/// </summary>
		public override void InitializeNewComponent( IDictionary defaultValues )
		{
			base.InitializeNewComponent( defaultValues );
			if (this.m_DesignerHost.RootComponent is Control)
			{
				this.m_DatePicker.Style.Font = ((Control)m_DesignerHost.RootComponent).Font;
			}
		}

        /// <summary>
        /// Calls Initialized on the picker after every adornment paint, not just the first.
        /// </summary>
        protected override void OnPaintAdornments( PaintEventArgs pe )
		{
			base.OnPaintAdornments(pe);
			m_DatePicker.Initialized();
		}

		/// <summary>
		/// Reverses the command swap from Initialize by removing the replacement Copy command and
		/// re-adding the original; failures are swallowed so base.Dispose is always reached.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					m_MenuService.RemoveCommand(m_CopyCmd);
					m_MenuService.AddCommand(m_OldCmdCopy);
				}
				catch
				{}
			}

			base.Dispose( disposing );
		}

		public override void Initialize( IComponent component )
		{
			base.Initialize( component );

			// Throws InvalidCastException if this designer is attached to anything other than a
			// DatePicker.
			this.m_DatePicker = (DatePicker)this.Control;

			this.m_DatePicker.DisableControls();

			this.m_DatePicker.LocationChanged += new EventHandler(m_DatePicker_LocationChanged);
			this.m_DatePicker.SizeChanged += new EventHandler(m_DatePicker_SizeChanged);

			// If a service is unavailable, the cast yields null and the event subscriptions below
			// throw NullReferenceException.
			m_oSelectionService = (ISelectionService)this.GetService(typeof(ISelectionService));
			m_oDesignerSerializationService = (IDesignerSerializationService)this.GetService(typeof(IDesignerSerializationService));
			m_DesignerHost = (IDesignerHost)this.GetService(typeof(IDesignerHost));
			m_ComponentChangeService = (IComponentChangeService)this.GetService(typeof(IComponentChangeService));

			m_oSelectionService.SelectionChanging += new EventHandler(m_oSelectionService_SelectionChanging);
			m_ComponentChangeService.ComponentRemoving += new ComponentEventHandler(m_ComponentChangeService_ComponentRemoving);

			m_MenuService = (IMenuCommandService)GetService(typeof(IMenuCommandService));

			// get old command based on CommandID
			m_OldCmdCopy = m_MenuService.FindCommand(StandardCommands.Copy);

			// The original is removed before the replacement is added because both carry the same
			// CommandID; any exception is swallowed, leaving the service with whatever command it
			// then holds.
			m_CopyCmd = new MenuCommand(new EventHandler(OnCopy), StandardCommands.Copy);

			try
			{
				m_MenuService.RemoveCommand(m_OldCmdCopy);
				m_MenuService.AddCommand(m_CopyCmd);
			}
			catch
			{}

			m_DatePicker.EndInit();
			// Enabling drag-drop is what routes drags over the picker into OnDragEnter and
			// OnDragDrop below.
			EnableDragDrop(true);

			// Each HelpMeItem is grouped by its first string and captioned by its second; entries
			// built with a null handler have no action attached here.
			List<HelpMeItem> lstHelpMeItems = new List<HelpMeItem>();
			
			lstHelpMeItems.Add(new HelpMeItem("Predefined Styles", "Default", "", new EventHandler(OnDefaultStyle)));
			lstHelpMeItems.Add(new HelpMeItem("Predefined Styles", "Money Blue", "", new EventHandler(OnMoneyBlueStyle)));
			lstHelpMeItems.Add(new HelpMeItem("Predefined Styles", "Light Sky", "", new EventHandler(OnLightSkyStyle)));
			lstHelpMeItems.Add(new HelpMeItem("Predefined Styles", "Red Alert", "", new EventHandler(OnRedAlertStyle)));
			lstHelpMeItems.Add(new HelpMeItem("Predefined Styles", "Orange Box", "", new EventHandler(OnOrangeBoxStyle)));

			lstHelpMeItems.Add(new HelpMeItem("How Do I", "Displaying a Date in a Custom Format", "", new EventHandler(OnDisplayDate)));
			lstHelpMeItems.Add(new HelpMeItem("How Do I", "Setting and Returning Dates", "", new EventHandler(OnSettingReturning)));
			lstHelpMeItems.Add(new HelpMeItem("How Do I", "Using Form Templates", "", new EventHandler(OnUsingFormTemplates)));
			lstHelpMeItems.Add(new HelpMeItem("How Do I", "Using Sticky Labels", "", new EventHandler(OnUsingStickyLabels)));

			lstHelpMeItems.Add(new HelpMeItem("Help", "Basic Documentation", "", new EventHandler(OnBasicDoc)));
			lstHelpMeItems.Add(new HelpMeItem("Help", "Class Reference", "", new EventHandler(OnClassRef)));

			lstHelpMeItems.Add(new HelpMeItem("Help", "Show Online FAQ", "", null));
			lstHelpMeItems.Add(new HelpMeItem("Help", "Discussion Forum", "", null));
			lstHelpMeItems.Add(new HelpMeItem("Help", "Request Support", "", null));
			
			lstHelpMeItems.Add(new HelpMeItem("About", "Buy Online Now!", "", null));
			lstHelpMeItems.Add(new HelpMeItem("About", "About .NET WinForms Suite", "", new EventHandler(OnAbout)));

			m_HelpMeButtonCtrl = new HelpMeButtonCtrl( "DatePicker", lstHelpMeItems, 210 );

			// The 14-pixel button is placed by WndProc at Top = Height - 16, leaving a 2-pixel gap
			// below it; for example, a picker 21 pixels high puts it at Top 5, bottom edge 19.
			m_HelpMeButtonCtrl.Width = 14;
			m_HelpMeButtonCtrl.Height = 14;

		}

		/// <summary>
		/// Detaches the sticky label while the host's original Copy runs, so the copy is made
		/// without the label attached, then reattaches the same label object.
		/// </summary>
		void OnCopy(object sender, EventArgs e)
		{
			Control ctrlLabel = m_DatePicker.StickyLabel.LabelControl;
			m_DatePicker.StickyLabel.LabelControl = null;
			m_OldCmdCopy.Invoke();
			m_DatePicker.StickyLabel.LabelControl = ctrlLabel;
		}

		/// <summary>
		/// Each help handler fetches IHelpService on demand, clears its context attributes so they
		/// do not influence the lookup, then opens a fixed page by URL.
		/// </summary>
		void OnUsingStickyLabels(object sender, EventArgs e)
		{
			IHelpService helpService=(IHelpService)GetService(typeof(IHelpService));
			helpService.ClearContextAttributes();
			helpService.ShowHelpFromUrl( "ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/" + "UsingStickyLabelsHowDoI.html");
		}

		void OnUsingFormTemplates(object sender, EventArgs e)
		{
			IHelpService helpService=(IHelpService)GetService(typeof(IHelpService));
			helpService.ClearContextAttributes();
			helpService.ShowHelpFromUrl( "ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/" + "UsingFormTemplatesHowDoI.html");
		}

		void OnBasicDoc(object sender, EventArgs e)
		{
			IHelpService helpService=(IHelpService)GetService(typeof(IHelpService));
			helpService.ClearContextAttributes();
			helpService.ShowHelpFromUrl( "ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/" + "DatePicker.html");
		}

		/// <summary>
		/// Unlike the other help handlers, this one looks help up by the control's full type name
		/// as a keyword instead of by URL.
		/// </summary>
		void OnClassRef(object sender, EventArgs e)
		{
			IHelpService helpService=(IHelpService)GetService(typeof(IHelpService));
			helpService.ClearContextAttributes();
			helpService.ShowHelpFromKeyword("ObriRex.EntrySet.Controls.DatePicker");
		}

		void OnDisplayDate(object sender, EventArgs e)
		{
			IHelpService helpService=(IHelpService)GetService(typeof(IHelpService));
			helpService.ClearContextAttributes();
			helpService.ShowHelpFromUrl( "ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/" + "DisplayingDateInCustomFormatDoI.html");
		}

		void OnSettingReturning(object sender, EventArgs e)
		{
			IHelpService helpService=(IHelpService)GetService(typeof(IHelpService));
			helpService.ClearContextAttributes();
			helpService.ShowHelpFromUrl( "ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/" + "SettingAndReturningDatesDoI.html");
		}


		/// <summary>
		/// Shows the about dialog modally, blocking the designer until it closes.
		/// </summary>
		private void OnAbout(object sender, EventArgs e)
		{
			AboutForm frm = new AboutForm();
			frm.ShowDialog();
		}


		#endregion

		#region monitor events

		void m_oSelectionService_SelectionChanging(object sender, EventArgs e)
		{
		}

		void m_ComponentChangeService_ComponentRemoving(object sender, ComponentEventArgs e)
		{
		}

		/// <summary>
		/// Two kinds of drag data are handled. For drags inside the designer, the data object's
		/// type is recognized by its name, and its DragComponents list is read by reflection. Only
		/// the first dragged component is considered, and only when its exact type is Label or
		/// RichLabel. For other drags, formats are tried in order, and the first one with non-null
		/// data is deserialized. All exceptions end the drop silently.
		/// </summary>
		protected override void OnDragDrop(DragEventArgs de)
		{
			try
			{
				base.OnDragDrop(de);

				Type oType = de.Data.GetType();

				// The else branch below handles every data object whose type is not named
				// BehaviorDataObject.
				if (oType.Name == "BehaviorDataObject")
				{
					PropertyInfo oProp = oType.GetProperty("DragComponents");
					ArrayList oList = oProp.GetValue(de.Data, null) as ArrayList;
					if (oList != null && oList.Count > 0)
					{
						object o = oList[0];
						// Exact type comparison, so subclasses of Label are not accepted in this
						// branch, unlike the is checks used for deserialized data.
						if (o.GetType() == typeof(Label))
						{
							Label oLabel = o as Label;
							// Resolves the dragged label to the control with the same Name already
							// on the form; the result is null if no such control exists.
							Label oClone = GetSameControl(oLabel) as Label;
							// Moves the selection from the dragged label to the picker.
							this.m_oSelectionService.SetSelectedComponents(new Control[] { this.m_DatePicker }, SelectionTypes.Replace);
							object oldLabelControl = this.m_DatePicker.StickyLabel.LabelControl;
							// Changing and Changed bracket the assignment with old and new
							// LabelControl values so the change service records the edit;
							// notification failures are swallowed so the assignment still happens.
							try
							{
								RaiseComponentChanging( TypeDescriptor.GetProperties(this.m_DatePicker)["LabelControl"] );
							}
							catch
							{}

							this.m_DatePicker.StickyLabel.LabelControl = oClone;
							// The new label is laid out against the picker, and the picker is
							// brought to the front so it is drawn above the label.
							this.m_DatePicker.UpdateLabelControl();
							this.m_DatePicker.BringToFront();
							try
							{
								RaiseComponentChanged( TypeDescriptor.GetProperties(this.m_DatePicker)["LabelControl"], 
																				oldLabelControl, (object)oClone );
							}
							catch
							{}
							// Returning here skips the non-behavior branch and the rest of the
							// drop handling.
							return;
						}
						if (o.GetType() == typeof(RichLabel))
						{
							RichLabel oLabel = o as RichLabel;
							RichLabel oClone = GetSameControl(oLabel) as RichLabel;
							this.m_oSelectionService.SetSelectedComponents(new Control[] { this.m_DatePicker }, SelectionTypes.Replace);
							object oldLabelControl = this.m_DatePicker.StickyLabel.LabelControl;
							try
							{
								RaiseComponentChanging( TypeDescriptor.GetProperties(this.m_DatePicker)["LabelControl"] );
							}
							catch
							{}

							this.m_DatePicker.StickyLabel.LabelControl = oClone;
							this.m_DatePicker.UpdateLabelControl();
							this.m_DatePicker.BringToFront();
							try
							{
								RaiseComponentChanged( TypeDescriptor.GetProperties(this.m_DatePicker)["LabelControl"], 
																				oldLabelControl, (object)oClone );
							}
							catch
							{}
							return;
						}
					}
				}

				else
				{
					string[] astrFormats = de.Data.GetFormats();
					foreach (string strFormat in astrFormats)
					{
						object od = de.Data.GetData(strFormat);
						if (od != null)
						{
							// Each deserialized object is tested with is, so types derived from
							// Label or RichLabel also qualify here.
							ICollection objs = m_oDesignerSerializationService.Deserialize(od);
							try
							{
								foreach (object o in objs)
								{
									if (o is Label)
									{
										Label oLabel = o as Label;
										Label oClone = GetSameControl(oLabel) as Label;
										this.m_oSelectionService.SetSelectedComponents(new Control[] { this.m_DatePicker }, SelectionTypes.Replace);
										object oldLabelControl = this.m_DatePicker.StickyLabel.LabelControl;
										try
										{
											RaiseComponentChanging( TypeDescriptor.GetProperties(this.m_DatePicker)["LabelControl"] );
										}
										catch
										{}

										this.m_DatePicker.StickyLabel.LabelControl = oClone;
										this.m_DatePicker.UpdateLabelControl();
										this.m_DatePicker.BringToFront();
										try
										{
											RaiseComponentChanged( TypeDescriptor.GetProperties(this.m_DatePicker)["LabelControl"], 
																							oldLabelControl, (object)oClone );
										}
										catch
										{}
										return;
									}
									if (o is RichLabel)
									{
										RichLabel oLabel = o as RichLabel;
										RichLabel oClone = GetSameControl(oLabel) as RichLabel;
										this.m_oSelectionService.SetSelectedComponents(new Control[] { this.m_DatePicker }, SelectionTypes.Replace);
										object oldLabelControl = this.m_DatePicker.StickyLabel.LabelControl;
										try
										{
											RaiseComponentChanging( TypeDescriptor.GetProperties(this.m_DatePicker)["LabelControl"] );
										}
										catch
										{}

										this.m_DatePicker.StickyLabel.LabelControl = oClone;
										this.m_DatePicker.UpdateLabelControl();
										this.m_DatePicker.BringToFront();
										try
										{
											RaiseComponentChanged( TypeDescriptor.GetProperties(this.m_DatePicker)["LabelControl"], 
																							oldLabelControl, (object)oClone );
										}
										catch{ }
										return;
									}
								}
								// Stops after the first format that had data, whether or not a
								// label was found in it.
								break;
							}
							catch(Exception exc)
							{
								// A failure while handling the deserialized objects is written to
								// the console and also ends the format loop.
								Console.WriteLine(exc);
								break;
							}
						}
					}
				}
			}
			catch
			{}
		}

		/// <summary>
		/// Climbs to the topmost parent of the picker, then searches its descendants depth-first
		/// for a control whose Name equals the given control's. The first match wins and null is
		/// returned if none is found. The topmost control itself is never compared, only its
		/// children and their descendants. For a picker in a panel on a form, the search starts at
		/// the form's Controls.
		/// </summary>
		private Control GetSameControl(Control control)
		{
			Control ctrl = control;
			Control ctrlTrueParent = this.m_DatePicker;
			while(ctrlTrueParent.Parent != null)
			{
				ctrlTrueParent = ctrlTrueParent.Parent;
			}
			foreach( Control ctrlSub in ctrlTrueParent.Controls)
			{
				Control ctrlResult = GetSameControl(ctrl, ctrlSub);
				if (ctrlResult != null)
					return ctrlResult;
			}
			return null;
		}

		/// <summary>
		/// Pre-order search: subControl is compared before any of its children, and a branch is
		/// abandoned as soon as a match is returned.
		/// </summary>
		private Control GetSameControl(Control control, Control subControl)
		{
			if (control.Name == subControl.Name)
				return subControl;
			foreach( Control ctrlSub in subControl.Controls)
			{
				Control ctrlResult = GetSameControl(control, ctrlSub);
				if (ctrlResult != null)
					return ctrlResult;
			}
			return null;
		}

		/// <summary>
		/// Applies the same label tests as OnDragDrop to show a Move cursor for label drags. Unlike
		/// the drop, the deserialization branch does not stop at the first non-null format; it
		/// keeps trying later formats if no label is found. Per-format exceptions are swallowed.
		/// </summary>
		protected override void OnDragEnter(DragEventArgs de)
		{
			try
			{
				base.OnDragEnter(de);

				Type oType = de.Data.GetType();

				if (oType.Name == "BehaviorDataObject")
				{
					PropertyInfo oProp = oType.GetProperty("DragComponents");
					ArrayList oList = oProp.GetValue(de.Data, null) as ArrayList;
					if (oList != null && oList.Count > 0)
					{
						object o = oList[0];
						if (o.GetType() == typeof(Label) || o.GetType() == typeof(RichLabel))
						{
							de.Effect = DragDropEffects.Move;
							return;
						}
					}
				}

				else
				{
					string[] astrFormats = de.Data.GetFormats();
					foreach (string strFormat in astrFormats)
					{
						object od = de.Data.GetData(strFormat);
						if (od != null)
						{
							ICollection objs = m_oDesignerSerializationService.Deserialize(od);
							try
							{
								foreach (object o in objs)
								{
									if (o is Label || o is RichLabel)
									{
										de.Effect = DragDropEffects.Move;
										return;
									}
								}
							}
							catch
							{}
						}
					}
				}
			}
			catch
			{}
			// Reached on every path that did not return early, including after any exception, so
			// non-label drags are refused.
			de.Effect = DragDropEffects.None;
		}

		/// <summary>
		/// Each preset-style handler follows the same pattern: raise Changing for Style, apply the
		/// preset on the picker, then raise Changed with a null old value and the current Style as
		/// the new value. Notification failures are swallowed so the preset is applied regardless.
		/// </summary>
		private void OnDefaultStyle(object sender, EventArgs e)
		{
			try
			{
				RaiseComponentChanging( TypeDescriptor.GetProperties(this.m_DatePicker)["Style"] );
			}
			catch
			{}
			this.m_DatePicker.SetDefaultStyle();
			try
			{
				RaiseComponentChanged( TypeDescriptor.GetProperties(this.m_DatePicker)["Style"], 
																(object)null, (object)this.m_DatePicker.Style );
			}
			catch
			{}
		}

		/// <summary>
		/// Same Changing / preset / Changed sequence as OnDefaultStyle, applying the orange box
		/// preset.
		/// </summary>
		private void OnOrangeBoxStyle(object sender, EventArgs e)
		{
			try
			{
				RaiseComponentChanging( TypeDescriptor.GetProperties(this.m_DatePicker)["Style"] );
			}
			catch
			{}
			this.m_DatePicker.SetOrangeBoxStyle();
			try
			{
				RaiseComponentChanged( TypeDescriptor.GetProperties(this.m_DatePicker)["Style"], 
																(object)null, (object)this.m_DatePicker.Style );
			}
			catch
			{}
		}

		/// <summary>
		/// Same Changing / preset / Changed sequence as OnDefaultStyle, applying the red alert
		/// preset.
		/// </summary>
		private void OnRedAlertStyle(object sender, EventArgs e)
		{
			try
			{
				RaiseComponentChanging( TypeDescriptor.GetProperties(this.m_DatePicker)["Style"] );
			}
			catch
			{}
			this.m_DatePicker.SetRedAlertStyle();
			try
			{
				RaiseComponentChanged( TypeDescriptor.GetProperties(this.m_DatePicker)["Style"], 
																(object)null, (object)this.m_DatePicker.Style );
			}
			catch
			{}
		}

		/// <summary>
		/// Same Changing / preset / Changed sequence as OnDefaultStyle, applying the light sky
		/// preset.
		/// </summary>
		private void OnLightSkyStyle(object sender, EventArgs e)
		{
			try
			{
				RaiseComponentChanging( TypeDescriptor.GetProperties(this.m_DatePicker)["Style"] );
			}
			catch
			{}
			this.m_DatePicker.SetLightSkyStyle();
			try
			{
				RaiseComponentChanged( TypeDescriptor.GetProperties(this.m_DatePicker)["Style"], 
																(object)null, (object)this.m_DatePicker.Style );
			}
			catch
			{}
		}

		/// <summary>
		/// Same Changing / preset / Changed sequence as OnDefaultStyle, applying the money blue
		/// preset.
		/// </summary>
		private void OnMoneyBlueStyle(object sender, EventArgs e)
		{
			try
			{
				RaiseComponentChanging( TypeDescriptor.GetProperties(this.m_DatePicker)["Style"] );
			}
			catch
			{}
			this.m_DatePicker.SetMoneyBlueStyle();
			try
			{
				RaiseComponentChanged( TypeDescriptor.GetProperties(this.m_DatePicker)["Style"], 
																(object)null, (object)this.m_DatePicker.Style );
			}
			catch
			{}
		}

		#endregion

		/// <summary>
		/// Adds a high-priority Bottom snap line at the picker's BaseLine offset so text baselines
		/// can be aligned; a new list is created when the base returns none.
		/// </summary>
		public override IList SnapLines 
		{
			get 
			{
				IList snapLines = base.SnapLines;
				if (snapLines == null)
				{
					snapLines = new System.Collections.Generic.List<SnapLine>();
				}

				snapLines.Add(new SnapLine(SnapLineType.Bottom, this.m_DatePicker.BaseLine, SnapLinePriority.High));
				return snapLines;
			}
		}

		/// <summary>
		/// Walks every ancestor, not just the nearest; if any ContainerPanel above the picker has
		/// LockSubcontrols set, only Visible is returned, which removes the move and resize grips.
		/// </summary>
		public override SelectionRules SelectionRules
		{
			get
			{
				Control oParent = this.Control.Parent;
				while (oParent != null)
				{
					if (oParent == null)
						break;
					if (oParent is ContainerPanel)
					{
						ContainerPanel oPanel = oParent as ContainerPanel;
						if (oPanel.LockSubcontrols == true)
						{
							return SelectionRules.Visible;
						}
					}
					oParent = oParent.Parent;
				}
				return base.SelectionRules;
			}
		}

		private void OnLockUnlockControls( object sender, EventArgs e )
		{
			// Toggling the lock changes both SelectionRules and the verb caption, and both are
			// read again when the picker is reselected below.
			this.m_ContainerPanel.LockSubcontrols = !this.m_ContainerPanel.LockSubcontrols;
			
			// hack to get Verb to update.  does not work otherwise
			m_oSelectionService.SetSelectedComponents(new Control[] { this.m_ContainerPanel }, SelectionTypes.Replace);
			m_oSelectionService.SetSelectedComponents(new Control[] { this.Control }, SelectionTypes.Replace);
		}

		/// <summary>
		/// Only the nearest ContainerPanel ancestor is considered. Its lock state chooses the verb
		/// caption, and it is recorded in m_ContainerPanel for the toggle handler. Outside any
		/// panel the base verbs are returned.
		/// </summary>
		public override DesignerVerbCollection Verbs
		{
			get
			{
				Control oParent = this.Control.Parent; 
				while (oParent != null)
				{
					if (oParent is ContainerPanel)
					{
						this.m_ContainerPanel = oParent as ContainerPanel;

						DesignerVerbCollection oVerbCol = new DesignerVerbCollection();
						if( m_ContainerPanel.LockSubcontrols )
							m_VerbLock = new DesignerVerb( "Unlock Sub Controls",  new EventHandler( OnLockUnlockControls ) );
						else
							m_VerbLock = new DesignerVerb( "Lock Sub Controls",  new EventHandler( OnLockUnlockControls ) );
						oVerbCol.Add( m_VerbLock );
						return oVerbCol;
					}
					oParent = oParent.Parent;
				}
				return base.Verbs;
			}
		}

		/// <summary>
		/// Repaints the picker on each hit test and returns false, so the designer keeps mouse
		/// handling instead of passing clicks through to the control as at run time.
		/// </summary>
		protected override bool GetHitTest(Point point)
		{
			this.m_DatePicker.Refresh();
			return false;
		}

		/// <summary>
		/// Handles three mouse messages. A mouse move parents the help button on first use and
		/// forwards the screen cursor position to it. A button release forwards a click. A mouse
		/// leave removes every HelpMeButtonCtrl child when DoMouseMove reports false. Every message
		/// then still reaches base.WndProc.
		/// </summary>
		protected override void WndProc( ref Message m )
		{
			if (m.Msg == WM_MOUSEMOVE)
			{
				if (!this.m_DatePicker.Controls.Contains(m_HelpMeButtonCtrl))
				{
					m_HelpMeButtonCtrl.Left = 2;
					m_HelpMeButtonCtrl.Top = this.m_DatePicker.Height - 16;
					this.m_DatePicker.Controls.Add(m_HelpMeButtonCtrl);
					m_HelpMeButtonCtrl.BringToFront();
				}
				m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position);
				this.m_DatePicker.Refresh();
			}
			else if (m.Msg == WM_LBUTTONUP)
			{
				m_HelpMeButtonCtrl.DoMouseClick(Cursor.Position);
				this.m_DatePicker.Refresh();
			}
			else if (m.Msg == WM_MOUSELEAVE)
			{
				if (!m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position))
				{
					// Matches are collected first and removed afterwards, because removing from
					// Controls while enumerating it would change the collection being iterated.
					ArrayList oAL = new ArrayList();
					foreach (Control ctrl in this.Control.Controls)
					{
						if (ctrl is HelpMeButtonCtrl)
							oAL.Add(ctrl);
					}
					foreach (Control ctrl in oAL)
					{
						this.Control.Controls.Remove(ctrl);
					}
				}
				this.m_DatePicker.Refresh();
			}
			base.WndProc (ref m);
		}

		/// <summary>
		/// Repaints after moves and resizes; Initialize subscribes this and the size handler.
		/// </summary>
		private void m_DatePicker_LocationChanged(object sender, EventArgs e)
		{
			this.m_DatePicker.Refresh();
		}

		private void m_DatePicker_SizeChanged(object sender, EventArgs e)
		{
			this.m_DatePicker.Refresh();
		}

		/// <summary>
		/// Built once on first read and cached. It holds the date-picker format list followed by
		/// the common list, both targeting this designer's component.
		/// </summary>
		private DesignerActionListCollection actionLists;
		public override DesignerActionListCollection ActionLists
		{
			get
			{
				if (this.actionLists == null)
				{
					this.actionLists = new DesignerActionListCollection();
					actionLists.Add(new DatePickerActionList(this));
					actionLists.Add(new CommonDesignActionList(this.Component));
				}
				return this.actionLists;
			}
		}

	}

	/// <summary>
	/// Smart-tag list for the picker. Format is always offered, and CustomFormat only while Format
	/// is Custom. Setting Format refreshes the panel so the item list is rebuilt. For example,
	/// switching Format to Custom calls Refresh, GetSortedActionItems runs again, and two items are
	/// shown.
	/// </summary>
	internal class DatePickerActionList : DesignerActionList 
	{
		private ControlDesigner _owner;
		DesignerActionUIService uiService = null;

		public DatePickerActionList(ControlDesigner owner)
			: base(owner.Component) 
		{
			this._owner = owner;
			// May be null if the service is unavailable; RefreshPanelContent checks for that
			// before refreshing.
			this.uiService = GetService(typeof(DesignerActionUIService)) as DesignerActionUIService;
		}

		public override DesignerActionItemCollection GetSortedActionItems()
		{
			DesignerActionItemCollection items = new DesignerActionItemCollection();
			// Each DesignerActionPropertyItem names a public property of this class, which the
			// panel binds to by that name.
			items.Add(new DesignerActionPropertyItem("Format", "Format"));
			if (this.Format == DateTimePickerFormat.Custom)
			{
				items.Add(new DesignerActionPropertyItem("CustomFormat", "Custom Format"));
			}
			return items;
		}

		private void RefreshPanelContent()
		{
			if (uiService != null) uiService.Refresh(this._owner.Component);
		}

		//The properties we're going to wrap with our DesignerActionPropertyItems
		public DateTimePickerFormat Format
		{
			get { return ((DatePicker)_owner.Control).Format; }
			set
			{
				((DatePicker)_owner.Control).Format = value;
				RefreshPanelContent();
			}
		}

		public string CustomFormat
		{
			get { return ((DatePicker)_owner.Control).CustomFormat; }
			// No panel refresh is needed here, since the item list depends only on Format.
			set { ((DatePicker)_owner.Control).CustomFormat = value; }
		}
	}
}
