/*
 * Adds design-time behaviour to a CommandButton: Initialize binds the designer to the button,
 * caches the host, selection and change services, and builds a small help button. WndProc overlays
 * that help button on mouse movement and passes clicks either to the button's design-mode menu or
 * to the help button. Verbs add items or separators inside designer transactions, using generated
 * names that do not clash with other components. Predefined style handlers wrap each style change
 * in change notifications, and an enclosing ContainerPanel with LockSubcontrols set locks the
 * button and adds a lock toggle verb. Most members use fields set in Initialize, so it must run
 * first.
 */
using System;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design.Behavior;
using System.Drawing;
using System.Collections.Generic;
using System.Reflection;
using ObriRex.EntrySet.Controls;
using ObriRex.EntrySet.Controls.Design;

namespace ObriRex.EntrySet.Controls.Design
{
	/// <summary>
	/// Designer class for the ButtonCommand control.
	/// </summary>
	[ToolboxItem(false), DesignTimeVisible(false)]
	class CommandButtonDesigner : ControlDesigner
	{

		#region Variable Declarations

		/// <summary>
		/// Message identifiers compared against Message.Msg in WndProc.
		/// </summary>
		private const int WM_LBUTTONDOWN = 0x201;
		private const int WM_LBUTTONUP = 0x202;
		private const int WM_MOUSEMOVE = 0x200;
		private const int WM_MOUSEENTER = 0x2a1;
		private const int WM_MOUSELEAVE = 0x2a3;

		/// <summary>
		/// The CommandButton being designed, set in Initialize; it stays null for any other
		/// component type, and later handlers use it without checking.
		/// </summary>
		private CommandButton m_Button				= null;
		private IComponentChangeService m_oComponentChangeService	= null;
		private ISelectionService m_oSelectionService				= null;
		private IDesignerHost m_oDesignerHost						= null;
		/// <summary>
		/// Built once in the constructor; the Verbs getter adds or replaces the lock verb in this
		/// same collection.
		/// </summary>
		private DesignerVerbCollection m_Verbs;

		/// <summary>
		/// Help button overlaid on the control at design time; it joins the button's Controls on a
		/// mouse move and can be removed on mouse leave.
		/// </summary>
		protected HelpMeButtonCtrl m_HelpMeButtonCtrl;
		/// <summary>
		/// The lock or unlock verb currently held in m_Verbs, rebuilt on each read of Verbs inside
		/// a ContainerPanel.
		/// </summary>
		private DesignerVerb m_VerbLock;
		/// <summary>
		/// Nearest ContainerPanel ancestor, recorded by the Verbs getter; OnLockUnlockControls
		/// reads it, so it relies on Verbs having been read first.
		/// </summary>
		private ContainerPanel m_ContainerPanel;
		#endregion

		#region Constructors

		/// <summary>
		/// Constructor for the ButtonCommandDesigner class.
		/// </summary>
		public CommandButtonDesigner( ) : base( )
		{
			m_Verbs = new DesignerVerbCollection();
			m_Verbs.Add(new DesignerVerb("Add Command", new EventHandler(OnAddButtonCommand)));
			m_Verbs.Add(new DesignerVerb("Add Seperator", new EventHandler(OnAddButtonCommandSeparator)));
		}
		#endregion

		#region Methods
		public override void OnSetComponentDefaults()
		{
			base.OnSetComponentDefaults ();
			// Gives the button style the root component's font; m_oDesignerHost must already have
			// been set by Initialize.
			if(m_oDesignerHost.RootComponent is Control)
			{
				m_Button.Style.Font = ((Control)m_oDesignerHost.RootComponent).Font;
			}
		}

		/// <summary>
		/// Initializes the designer for the specified component.
		/// </summary>
		/// <param name="component"></param>
		public override void Initialize(System.ComponentModel.IComponent component)
		{
			base.Initialize( component );

			// For other component types every field stays null.
			if ( (component is ObriRex.EntrySet.Controls.CommandButton) == false )
				return;
			
			m_Button = component as CommandButton;

			m_Button.IsInDesignMode = true;

			// These two subscriptions are removed again in Dispose.
			m_Button.ButtonMenuClosing	+= new EventHandler( OnButtonMenuClosing );

			m_oSelectionService = (ISelectionService)GetService(typeof(ISelectionService));
			m_oDesignerHost = (IDesignerHost)GetService(typeof(IDesignerHost));
			m_oComponentChangeService = (IComponentChangeService)GetService(typeof(IComponentChangeService)); 

			// The change service reports removals of any component, not only this button; the
			// handler filters for CommandButton.
			m_oComponentChangeService.ComponentRemoving += new ComponentEventHandler( OnComponentRemoving );
			// init the theme
			m_Button.InvokeOnSetTheme();
			// The first argument groups entries in the help menu; entries given a null handler
			// have no click action.
			ArrayList oItems = new ArrayList();
			oItems.Add( new HelpMeItem("Predefined Styles", "Default", "", new EventHandler( OnDefaultStyle ) ) ) ;
			oItems.Add( new HelpMeItem("Predefined Styles", "Standard", "", new EventHandler( OnStandardStyle ) ) ) ;
			oItems.Add( new HelpMeItem("Predefined Styles", "Flat", "", new EventHandler( OnFlatStyle ) ) ) ;
			oItems.Add( new HelpMeItem("Predefined Styles", "Rounded Small", "", new EventHandler( OnRoundedSmallStyle ) ) ) ;
			oItems.Add( new HelpMeItem("Predefined Styles", "Rounded", "", new EventHandler( OnRoundedStyle ) ) ) ;
			oItems.Add( new HelpMeItem("How Do I", "Using Form Templates", "", new EventHandler(OnUsingFormTemplates ) ) ) ;
			oItems.Add( new HelpMeItem("Help", "Basic Documentation", "", new EventHandler(OnBasicDoc))) ;
			oItems.Add( new HelpMeItem("Help", "Class Reference", "", new EventHandler(OnClassRef ))) ;
			oItems.Add( new HelpMeItem("Help", "Show Online FAQ", "", null ) ) ;
			oItems.Add( new HelpMeItem("Help", "Discussion Forum", "", null ) ) ;
			oItems.Add( new HelpMeItem("Help", "Request Support", "", null ) ) ;
			oItems.Add( new HelpMeItem("About", "Buy Online Now!", "", null) ) ;
			oItems.Add( new HelpMeItem("About", "About EntrySet Controls", "", new EventHandler( OnAbout ) ) ) ;
			m_HelpMeButtonCtrl = new HelpMeButtonCtrl( "CommandButton", oItems, 200 );
			// At 14 by 14 pixels, the Left of 2 and Top of Height minus 16 set in WndProc leave a
			// 2 pixel margin at the bottom left corner.
			m_HelpMeButtonCtrl.Width = 14;
			m_HelpMeButtonCtrl.Height = 14;

		}

		private void OnUsingFormTemplates(object sender, EventArgs e)
		{
			// The help service is looked up on each call rather than cached.
			IHelpService oHelpService = (IHelpService)GetService( typeof( IHelpService ) );
			oHelpService.ClearContextAttributes( );
			oHelpService.ShowHelpFromUrl("ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/how_do_i/Topic_12.htm");
		}

		private void OnBasicDoc(object sender, EventArgs e)
		{
			IHelpService oHelpService = (IHelpService)GetService( typeof( IHelpService ) );
			oHelpService.ClearContextAttributes( );
			oHelpService.ShowHelpFromUrl("ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/components/CommandButton.htm");
		}

		private void OnClassRef(object sender, EventArgs e)
		{
			IHelpService oHelpService = (IHelpService)GetService( typeof( IHelpService ) );
			oHelpService.ClearContextAttributes( );
			oHelpService.ShowHelpFromKeyword("ObriRex.EntrySet.Controls.CommandButton");
		}

		private void OnAbout(object sender, EventArgs e)
		{
			// Shown modally, so the designer waits until the dialog closes.
			AboutForm f = new AboutForm();
			f.ShowDialog( );
		}

		protected override void Dispose(bool disposing)
		{
			if ( disposing )
			{
				m_Button.ButtonMenuClosing	-= new EventHandler( OnButtonMenuClosing );
				m_oComponentChangeService.ComponentRemoving -= new ComponentEventHandler( OnComponentRemoving );
			}
			base.Dispose (disposing);
		}

		/// <summary>
		/// Hides these properties from the property grid; the designer sets appearance through
		/// Style instead, as OnSetComponentDefaults does for the font.
		/// </summary>
		protected override void PreFilterProperties ( IDictionary properties )
		{

			base.PreFilterProperties ( properties );

			properties.Remove ( "BackColor" ) ;
			properties.Remove ( "BackgroundImage" ) ;
			properties.Remove ( "Font" );
			properties.Remove ( "FlatStyle" );
			properties.Remove ( "ForeColor" );
			properties.Remove ( "Image" );
			properties.Remove ( "ImageIndex" );
			properties.Remove ( "ImageAlign" );
			properties.Remove ( "ImageList" );
			properties.Remove ( "RightToLeft" ) ;
		}
		private void OnLockUnlockControls(object sender, EventArgs e)
		{
			// After toggling, the panel is selected and then the control again, so the selection
			// changes and the new lock state is picked up.
			m_ContainerPanel.LockSubcontrols = ! m_ContainerPanel.LockSubcontrols;
			m_oSelectionService.SetSelectedComponents( new Control[] { this.m_ContainerPanel}, SelectionTypes.Replace );
			m_oSelectionService.SetSelectedComponents( new Control[] { this.Control }, SelectionTypes.Replace );
		}

		#endregion

		#region Properties

		public override DesignerVerbCollection Verbs
		{
			get
			{
				// Walks up through the parents and stops at the first ContainerPanel. The old lock
				// verb is removed before a new one is added, so the collection holds at most one.
				// For example, when LockSubcontrols is true the verb reads Unlock Sub Controls.
				for ( Control p = Control.Parent; p != null; p = p.Parent )
				{
					if ( p is ContainerPanel )
					{
						m_ContainerPanel = p as ContainerPanel;
						if(m_Verbs.Contains(m_VerbLock))
							m_Verbs.Remove( m_VerbLock );
						if ( m_ContainerPanel.LockSubcontrols  )
						{	
							m_VerbLock = new DesignerVerb("Unlock Sub Controls", new EventHandler(OnLockUnlockControls));
						}
						else
						{	
							m_VerbLock = new DesignerVerb("Lock Sub Controls", new EventHandler(OnLockUnlockControls));
						}
						m_Verbs.Add(m_VerbLock);
						return m_Verbs;
					}
				}
				return m_Verbs;
			}
		}

		public override System.Windows.Forms.Design.SelectionRules SelectionRules
		{
			get
			{
				// Unlike Verbs, the loop keeps going past an unlocked panel, so a locked
				// ContainerPanel at any ancestor level locks the button.
				for ( Control p = Control.Parent; p != null; p = p.Parent )
				{
					if ( p == null )
						break;
					if ( p is ContainerPanel)
					{
						ContainerPanel oPanel = p as ContainerPanel;
						if ( oPanel.LockSubcontrols )
							return SelectionRules.Locked;
					}
				}
				return base.SelectionRules;
			}
		}
		#endregion

		#region Event handlers

		private CommandButtonItem CreateButtonCommandComponent( )
		{
			string sName = GenerateNewButtonCommandName( );

			CommandButtonItem oBtn = new CommandButtonItem( sName );
			
			return oBtn;
		}

		private CommandButtonItem CreateButtonCommandSeparatorComponent( )
		{
			// Separators take their own name series, for example CommandButtonItemSeparator1.
			string sName = GenerateNewName("CommandButtonItemSeparator");

			CommandButtonItem oBtn = new CommandButtonItem( sName );
			oBtn.Text = "-";
			return oBtn;
		}

		private string GenerateNewButtonCommandName()
		{
			return GenerateNewName("CommandButtonItem");
		}

		private string GenerateNewName(string sTmpl)
		{
			// Because bFailed stays true, any name match sets bCreateLoop and moves on to the next
			// index.
			bool		bFailed		= true;
			int			index		= 1;
			bool		bCreateLoop;
			string		sName;
		
			IReferenceService refService = GetService(typeof(IReferenceService)) as IReferenceService;
			do
			{
				// Tries the template followed by 1, 2 and so on, comparing names without regard to
				// case. For example, with CommandButtonItem1 and commandbuttonitem2 present, it
				// returns CommandButtonItem3.
				sName = sTmpl + index;
				ComponentCollection oCompColl = m_oDesignerHost.Container.Components;
				bCreateLoop = false;
				foreach( IComponent oComp in oCompColl )
				{
					string sCompName = refService.GetName( oComp );
					if ( sCompName.ToLower() == sName.ToLower() )
					{
						bCreateLoop |= bFailed;
					}
				}
				index++;
			}
			while (bCreateLoop);
			return sName;
		}

		private void OnRoundedStyle(object sender, EventArgs e)
		{
			// The style is changed and themed between the Changing and Changed notifications, and
			// the old value is passed as null.
			try
			{
				this.RaiseComponentChanging( TypeDescriptor.GetProperties(
					m_Button )["Style"] );
			}
			catch
			{
				// nothing can be done here :-(
			}
			// The theme is reapplied after the style change so the colours match the new style;
			// exceptions from the notifications are swallowed and the style is still applied.
			m_Button.SetRoundedStyle();
			m_Button.OnSetTheme();
			try
			{
				this.RaiseComponentChanged( TypeDescriptor.GetProperties(
					m_Button)["Style"], null, m_Button.Style );
			}
			catch
			{
				// nothing can be done here :-(
			}
		}

		private void OnRoundedSmallStyle(object sender, EventArgs e)
		{
			try
			{
				this.RaiseComponentChanging( TypeDescriptor.GetProperties(
					m_Button )["Style"] );
			}
			catch
			{
				// nothing can be done here :-(
			}
			// Same Changing, set, theme and Changed sequence as OnRoundedStyle.
			m_Button.SetRoundedSmallStyle();
			m_Button.OnSetTheme();
			try
			{
				this.RaiseComponentChanged( TypeDescriptor.GetProperties(
					m_Button)["Style"], null, m_Button.Style );
			}
			catch
			{
				// nothing can be done here :-(
			}
		}

		private void OnFlatStyle(object sender, EventArgs e)
		{
			try
			{
				this.RaiseComponentChanging( TypeDescriptor.GetProperties(
					m_Button )["Style"] );
			}
			catch
			{
				// nothing can be done here :-(
			}
			// Same sequence, with the flat style.
			m_Button.SetFlatStyle();
			m_Button.OnSetTheme();
			try
			{
				this.RaiseComponentChanged( TypeDescriptor.GetProperties(
					m_Button)["Style"], null, m_Button.Style );
			}
			catch
			{
				// nothing can be done here :-(
			}
		}

		private void OnStandardStyle(object sender, EventArgs e)
		{
			try
			{
				this.RaiseComponentChanging( TypeDescriptor.GetProperties(
					m_Button )["Style"] );
			}
			catch
			{
				// nothing can be done here :-(
			}
			// Same sequence, with the standard style.
			m_Button.SetStandardStyle();
			m_Button.OnSetTheme();
			try
			{
				this.RaiseComponentChanged( TypeDescriptor.GetProperties(
					m_Button)["Style"], null, m_Button.Style );
			}
			catch
			{
				// nothing can be done here :-(
			}
		}


		private void OnDefaultStyle(object sender, EventArgs e)
		{
			try
			{
				this.RaiseComponentChanging( TypeDescriptor.GetProperties(
					m_Button )["Style"] );
			}
			catch
			{
				// nothing can be done here :-(
			}
			// Same sequence, with the default style.
			m_Button.SetDefaultStyle();
			m_Button.OnSetTheme();
			try
			{
				this.RaiseComponentChanged( TypeDescriptor.GetProperties(
					m_Button)["Style"], null, m_Button.Style );
			}
			catch
			{
				// nothing can be done here :-(
			}
		}

		/// <summary>
		/// Handles the Add Command designer verb.
		/// </summary>
		/// <param name="sender">Object that raised the event.</param>
		/// <param name="e">EventArgs object.</param>
		private void OnAddButtonCommand(object sender, EventArgs e)
		{
			// The add and its change notifications form one undo unit; disposing the transaction
			// without Commit would cancel it. The Items property is reported with null old and new
			// values.
			using (DesignerTransaction t = m_oDesignerHost.CreateTransaction("Adding CommandButtonItem" ) )
			{
				CommandButtonItem oBtnCommand = CreateButtonCommandComponent();
				m_Button.Items.Add( oBtnCommand );
				RaiseComponentChanging (TypeDescriptor.GetProperties ( m_Button ) ["Items"] );								 
				RaiseComponentChanged ( TypeDescriptor.GetProperties ( m_Button ) ["Items"] , null, null);
				t.Commit();
			}
		}

		/// <summary>
		/// Handles the Add Seperator designer verb.
		/// </summary>
		/// <param name="sender">Object that raised the event.</param>
		/// <param name="e">EventArgs object.</param>
		private void OnAddButtonCommandSeparator( object sender, EventArgs e )
		{
			// Same pattern as OnAddButtonCommand, using a separator item whose Text is a single
			// dash.
			using (DesignerTransaction t = m_oDesignerHost.CreateTransaction("Adding CommandButtonItem separator" ) )
			{
				CommandButtonItem oBtnCommand = CreateButtonCommandSeparatorComponent();
				oBtnCommand.Text = "-";
				m_Button.Items.Add( oBtnCommand );
				RaiseComponentChanging (TypeDescriptor.GetProperties ( m_Button ) ["Items"] );								 
				RaiseComponentChanged ( TypeDescriptor.GetProperties ( m_Button ) ["Items"] , null, null);
				t.Commit();
			}
		}
		internal void OnButtonMenuClosing( object sender, EventArgs e )
		{
			ButtonMenu oButtonMenu = sender as ButtonMenu;
			if ( oButtonMenu == null )
				return; 

		}

		private void OnComponentRemoving( object sender, ComponentEventArgs e )
		{
			// Emptying the Items collection of a CommandButton runs before the host removes the
			// button itself.
			CommandButton oBtn = e.Component as CommandButton;
			if ( oBtn == null )
				return;
			oBtn.Items.Clear( );
		}

		#endregion

		#region Overridden Message Processing

		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			try
			{
				// The Point(int) constructor takes x from the low word and y from the high word of
				// LParam; this point is used only for the button-up test.
				Point pt = new Point( m.LParam.ToInt32() );
				if ( m.Msg == WM_MOUSEENTER )
					m_Button.InvokeOnMouseEnter();
				else if ( m.Msg == WM_MOUSEMOVE )
				{
					// The help button is added once and stays until the mouse leaves; later moves
					// only forward the screen position.
					if ( ! m_Button.Controls.Contains( this.m_HelpMeButtonCtrl ) )
					{
						m_HelpMeButtonCtrl.Left = 2;
						m_HelpMeButtonCtrl.Top = m_Button.Height - 16;
						m_Button.Controls.Add( m_HelpMeButtonCtrl );
						m_HelpMeButtonCtrl.BringToFront();
					}
					m_HelpMeButtonCtrl.DoMouseMove( Control.MousePosition );
				}
				else if ( m.Msg == WM_LBUTTONUP )
				{
					// When the design-mode menu opens, the message returns without reaching
					// base.WndProc, so the designer does not also handle the click.
					bool bShow = m_Button.ShowButtonMenuDesignMode( pt );
					if ( bShow )
						return;
					m_HelpMeButtonCtrl.DoMouseClick( Control.MousePosition );
				}
				else if ( m.Msg == WM_MOUSELEAVE )
				{
					m_Button.InvokeOnMouseLeave();
					// The help button is removed only when DoMouseMove returns false; the message
					// never reaches base.WndProc.
					if ( ! m_HelpMeButtonCtrl.DoMouseMove( Control.MousePosition ) )
						m_Button.Controls.Remove( m_HelpMeButtonCtrl );
					return;
				}
			}
			catch
			{
			}
			base.WndProc(ref m);
		}
		#endregion


	}
}
