/*
 * Provides the design-time behaviour for a Label. When it is attached to a Label, it builds a
 * small help button whose menu holds predefined styles, how-to pages, help entries and an About
 * dialog. It handles window messages so that the button appears inside the label while the mouse
 * is over it and is removed when the mouse leaves. Each style entry wraps the label's preset
 * setter in component-changing and component-changed notifications, so the designer host records
 * the new Style. Verbs and SelectionRules walk up the parent chain to find ContainerPanel
 * ancestors, whose LockSubcontrols flag picks the lock verb and can restrict selection.
 */
using System;
using System.Collections;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;
using ObriRex.EntrySet.Common;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;




namespace ObriRex.EntrySet.Controls.Design
{
    [DesignTimeVisible(false), ToolboxItem(false)]

    internal class LabelDesigner : System.Windows.Forms.Design.ControlDesigner
	{
		/// <summary>
		/// Set only in Initialize, and only when the component is a Label; the other members use it
		/// on the assumption that this happened.
		/// </summary>
		private Label m_Label = null;
		/// <summary>
		/// Created once in Initialize; WndProc adds it to the label's controls on demand.
		/// </summary>
		private HelpMeButtonCtrl m_HelpMeButtonCtrl = null;
		private ISelectionService m_oSelectionService = null;
		private IDesignerHost m_DesignerHost=null;
		private DesignerVerb m_VerbLock=null;
		/// <summary>
		/// Cached by the Verbs getter from the nearest ContainerPanel ancestor;
		/// OnLockUnlockControls toggles this instance, so Verbs must have been read first.
		/// </summary>
		private ContainerPanel m_ContainerPanel=null;
		/// <summary>
		/// Built on the first read of ActionLists and reused after that.
		/// </summary>
		private DesignerActionListCollection actionLists = null;




		public LabelDesigner() : base()
		{
		}

		public override void InitializeNewComponent(IDictionary defaultValues) 
		{
			base.InitializeNewComponent(defaultValues);
			// A new label takes the root component's font when the root is a control, so it
			// matches the surface it is dropped on; m_DesignerHost comes from Initialize, which
			// runs first.
			if(m_DesignerHost.RootComponent is Control)
				m_Label.Style.Font = ((Control) m_DesignerHost.RootComponent).Font;
		}

		public override void Initialize(IComponent component)
		{
			base.Initialize (component);

			// make sure the designer is attached to a Label
			if (!(component is Label))
			{
				// A non-Label component gets only the base initialization, and every field stays
				// null.
				return ;
			}
			m_Label = component as Label;
			m_Label.Refresh() ;

			m_oSelectionService = (ISelectionService) GetService(typeof(ISelectionService)) ;

			
			// add help me items

			m_DesignerHost = (IDesignerHost) GetService(typeof(IDesignerHost)) ;
			// This list is handed to the help button built below: style entries route to handlers
			// that restyle the label, and help entries route to the help service.
			System.Collections.Generic.List<HelpMeItem> items = new System.Collections.Generic.List<HelpMeItem>();

			items.Add(new HelpMeItem("Predefined Styles", "Default", "", new EventHandler(OnDefaultStyle)));
            items.Add(new HelpMeItem("Predefined Styles", "Gray", "", new EventHandler(OnGrayStyle)));
			items.Add(new HelpMeItem("Predefined Styles", "Royal Blue", "", new EventHandler(OnRoyalBlueStyle)));
			items.Add(new HelpMeItem("Predefined Styles", "Outlook Blue", "", new EventHandler(OnOutlookBlueStyle)));
			items.Add(new HelpMeItem("Predefined Styles", "Money Blue", "", new EventHandler(OnMoneyBlueStyle)));
			items.Add(new HelpMeItem("Predefined Styles", "Light Sky", "", new EventHandler(OnLightSkyStyle)));
			
			
			items.Add(new HelpMeItem("How Do I", "Hover and Focus Style for Sticky Label", "", new EventHandler(OnHoverFocusSticky)));
			items.Add(new HelpMeItem("How Do I", "Using Form Templates", "", new EventHandler(OnUsingFormTemplates)));
			items.Add(new HelpMeItem("Help", "Basic Documentation", "", new EventHandler(OnBasicDoc)));
			items.Add(new HelpMeItem("Help", "Class Reference", "", new EventHandler(OnClassRef)));
			items.Add(new HelpMeItem("Help", "Show Online FAQ", "", null));
			
			
			items.Add(new HelpMeItem("Help", "Discussion Forum", "", null));
			items.Add(new HelpMeItem("Help", "Request Support", "", null));
			
			items.Add(new HelpMeItem("About", "Buy Online Now!", "", null));
			items.Add(new HelpMeItem("About", "About .NET WinForms Suite", "", new EventHandler(OnAbout)));

			// The button is a 14x14 square; WndProc puts it at Top = Height - 16, so a 40 px label
			// gets Top 24, and its bottom edge at 38 leaves a 2 px margin.
			m_HelpMeButtonCtrl = new HelpMeButtonCtrl("Label", items, 215);
			m_HelpMeButtonCtrl.Width = 14;
			m_HelpMeButtonCtrl.Height = 14;
		
			m_Label.EndInit() ;
		}//public override void Initialize(IComponent component)

		


		/// <summary>
		/// Each help handler fetches IHelpService fresh and clears its context attributes before
		/// showing a page; OnClassRef looks the help up by the label's type name as a keyword
		/// instead of by page.
		/// </summary>
		private void OnUsingFormTemplates(object sender, EventArgs e)
		{ 
			IHelpService hlpSvc = (IHelpService) GetService(typeof(IHelpService)) ;
			hlpSvc.ClearContextAttributes() ;
			hlpSvc.ShowHelpFromUrl(
				"ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/UsingFormTemplatesHowDoI.html") ;
		}

		private void OnBasicDoc(object sender, EventArgs e)
		{
			IHelpService hlpSvc = (IHelpService) GetService(typeof(IHelpService)) ;	
			hlpSvc.ClearContextAttributes() ;
			hlpSvc.ShowHelpFromUrl(
				"ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/Label.html") ;
		}

		private void OnClassRef(object sender, EventArgs e)
		{
			IHelpService hlpSvc = (IHelpService) GetService(typeof(IHelpService)) ;
			hlpSvc.ClearContextAttributes() ;
			hlpSvc.ShowHelpFromKeyword(
				"ObriRex.EntrySet.Controls.Label") ;
		}
		
		private void OnHoverFocusSticky(object sender, EventArgs e)
		{
			IHelpService hlpSvc = (IHelpService) GetService(typeof(IHelpService)) ;
			hlpSvc.ClearContextAttributes() ;
			hlpSvc.ShowHelpFromUrl(
				"ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetControlsDoc/HoverAndFocusStyleForStickyLabelDoI.html") ;
		}
		

		private void OnAbout(object sender, EventArgs e)
		{ 
			// Shown modally, so the designer waits until the dialog is closed.
			AboutForm aboutForm = new AboutForm();
			aboutForm.ShowDialog();
		}


		/// <summary>
		/// Left empty, so double-clicking the label in the designer does nothing instead of
		/// creating an event handler as the base does.
		/// </summary>
		public override void DoDefaultAction()
		{
			
		}

		/// <summary>
		/// Every style handler follows one pattern: announce that Style is changing, apply the
		/// preset, then announce the change with a null old value and the new Style. The host then
		/// sees the edit for serialization and undo; failures in either notification are swallowed,
		/// so the preset is applied anyway.
		/// </summary>
		private void OnLightSkyStyle(object sender, EventArgs e)
		{ 
			try
			{
				RaiseComponentChanging(TypeDescriptor.GetProperties(m_Label)["Style"]);  
			}
			catch{}
			m_Label.SetLightSkyStyle();

			try
			{
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_Label)["Style"], null, m_Label.Style);
			}
			catch{}
		}

		private void OnMoneyBlueStyle(object sender, EventArgs e)
		{ 
			try
			{
				RaiseComponentChanging(TypeDescriptor.GetProperties(m_Label)["Style"]);  
			}
			catch{}
			m_Label.SetMoneyBlueStyle();

			try
			{
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_Label)["Style"], null, m_Label.Style);
			}
			catch{}
		}


		private void OnOutlookBlueStyle(object sender, EventArgs e)
		{ 
			try
			{
				RaiseComponentChanging(TypeDescriptor.GetProperties(m_Label)["Style"]);  
			}
			catch{}
			m_Label.SetOutlookBlueStyle();

			try
			{
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_Label)["Style"], null, m_Label.Style);
			}
			catch{}
		}

		private void OnRoyalBlueStyle(object sender, EventArgs e)
		{ 
			try
			{
				RaiseComponentChanging(TypeDescriptor.GetProperties(m_Label)["Style"]);  
			}
			catch{}
			m_Label.SetRoyalBlueStyle();

			try
			{
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_Label)["Style"], null, m_Label.Style);
			}
			catch{}
		}

		private void OnGrayStyle(object sender, EventArgs e)
		{ 
			try
			{
				RaiseComponentChanging(TypeDescriptor.GetProperties(m_Label)["Style"]);  
			}
			catch{}
			m_Label.SetGrayStyle();

			try
			{
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_Label)["Style"], null, m_Label.Style);
			}
			catch{}
		}

		private void OnDefaultStyle(object sender, EventArgs e)
		{ 
			try
			{
				RaiseComponentChanging(TypeDescriptor.GetProperties(m_Label)["Style"]);  
			}
			catch{}
			m_Label.SetDefaultStyle();

			try
			{
				RaiseComponentChanged(TypeDescriptor.GetProperties(m_Label)["Style"], null, m_Label.Style);
			}
			catch{}
		}

		public override IList SnapLines 
		{
			get 
			{
				// The base snap lines are kept, and a null result is replaced by an empty list.
				// Both added lines sit at the label's BaseLine offset with high priority, so text
				// baselines and bottoms of neighbours align with it.
				IList _snapLines = base.SnapLines;
				if (_snapLines == null)
				{
					_snapLines = new System.Collections.Generic.List<SnapLine>();
				}
				_snapLines.Add(new SnapLine(SnapLineType.Bottom, m_Label.BaseLine, SnapLinePriority.High));  
				_snapLines.Add(new SnapLine(SnapLineType.Baseline, m_Label.BaseLine, SnapLinePriority.High));  
				

				return _snapLines;
			}
		}

		private void OnLockUnlockControls(object sender, EventArgs e)
		{
			// After toggling, the selection is replaced twice, first with the panel and then with
			// this control, so selection-dependent designer UI is refreshed under the new lock
			// state.
			m_ContainerPanel.LockSubcontrols = !m_ContainerPanel.LockSubcontrols;
			m_oSelectionService.SetSelectedComponents(new object[]{m_ContainerPanel}, SelectionTypes.Replace);	
			m_oSelectionService.SetSelectedComponents(new object[]{Control}, SelectionTypes.Replace);	
		}

		public override DesignerVerbCollection Verbs 
		{
			get 
			{
				// The first ContainerPanel ancestor decides the result: a single verb whose text
				// reflects the current lock state, built anew on each read. With no such ancestor
				// the base verbs are returned.
				Control _cntrl = Control.Parent;
				while(_cntrl != null)
				{
					if(_cntrl is ContainerPanel)
					{
						m_ContainerPanel = _cntrl as ContainerPanel;
						DesignerVerbCollection _verbCollection = new DesignerVerbCollection();
						if(m_ContainerPanel.LockSubcontrols)
						{
							m_VerbLock = new DesignerVerb("Unlock Sub Controls", new EventHandler(OnLockUnlockControls));
						}
						else
						{
							m_VerbLock = new DesignerVerb("Lock Sub Controls", new EventHandler(OnLockUnlockControls));
						}

						_verbCollection.Add(m_VerbLock);  
						return _verbCollection;
					}

					_cntrl = _cntrl.Parent;
				}

			
				return base.Verbs;
			}
		}

		public override SelectionRules SelectionRules
		{
			get
			{
				// Any locked ContainerPanel ancestor, at any depth, limits the label to Visible,
				// which prevents moving and resizing; unlike Verbs, an unlocked panel does not
				// stop the walk.
				Control _cntrl = Control.Parent;
				while(_cntrl != null)
				{
					if(_cntrl == null) break;
					if(_cntrl is ContainerPanel)
					{
						ContainerPanel _cPanel = _cntrl as ContainerPanel;
						if(_cPanel.LockSubcontrols)
						{
							return SelectionRules.Visible;  
						}
					}
					_cntrl = _cntrl.Parent;
				}

				// A label with a holder registered in StickyLabelManager can be moved but not
				// resized.
				if(StickyLabelManager.Instance.GetHolder(m_Label) != null)
				{
					return SelectionRules.Moveable | SelectionRules.Visible;
				}
		
				return base.SelectionRules;
			}
		}

		protected override void WndProc(ref Message m)
		{try{
			// On mouse move the help button is added the first time, positioned near the
			// bottom-left corner.
			if(m.Msg == 0x200)
			{
				if(!m_Label.Controls.Contains(m_HelpMeButtonCtrl)) 
				{
					m_HelpMeButtonCtrl.Left = 2;
					m_HelpMeButtonCtrl.Top = m_Label.Height - 16;

					Control _holder = StickyLabelManager.Instance.GetHolder(m_Label) ;
					if(_holder != null && _holder is IStickyLabelControl) 
					{
						StickyLabel _sl = ((IStickyLabelControl)_holder).StickyLabel;
						// For a top-aligned sticky label the button moves to the top edge instead,
						// at Top 2.
						if(_sl.Alignment == ContentAlignment.TopCenter || _sl.Alignment == ContentAlignment.TopLeft
						   || _sl.Alignment == ContentAlignment.TopRight) m_HelpMeButtonCtrl.Top = 2;
					}

					m_Label.Controls.Add(m_HelpMeButtonCtrl);
					m_HelpMeButtonCtrl.BringToFront();
				}
						
				// Every mouse move passes the screen cursor position to the button.
				m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position);
			}
			else if(m.Msg == 0x202)
			{
				// Left button release is passed to the button as a click.
				m_HelpMeButtonCtrl.DoMouseClick(Cursor.Position);
			}
			else if(m.Msg == 0x2A3)
			{
				// On mouse leave, if DoMouseMove returns false, every HelpMeButtonCtrl child is
				// removed; they are collected first because removing controls while enumerating
				// Controls would disturb the enumeration.
				if(!m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position))
				{
					ArrayList _helpCtrlList = new ArrayList();
					foreach(Control _cntrl in Control.Controls) 
					{
						if(_cntrl is HelpMeButtonCtrl) _helpCtrlList.Add(_cntrl) ;
					}
					foreach(Control _cntrl in _helpCtrlList) Control.Controls.Remove(_cntrl);
				}
			}

			// The base handler always runs after this handling, so normal designer processing
			// continues.
			base.WndProc(ref m);
		} catch{} 
		}

		public override DesignerActionListCollection ActionLists
		{
			get
			{
				if (this.actionLists == null) {
					this.actionLists = new DesignerActionListCollection();
					this.actionLists.Add(new CommonDesignActionList(this.Component));
				}
				return this.actionLists;
			}
		}

	}
}
