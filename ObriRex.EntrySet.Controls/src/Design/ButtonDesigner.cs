/*
 * Designer for the Button control that hides the appearance properties from the property grid and
 * puts a small help control on the button while the mouse is over it. The help control's menu
 * items apply predefined styles, open help topics or show an about box. Initialize must run first:
 * it stores the button and the designer services that the style handlers, OnSetComponentDefaults
 * and WndProc use. The Verbs getter records the enclosing ContainerPanel that OnLockUnlockControls
 * toggles, and SelectionRules reads that panel's lock flag to stop the button being moved or
 * resized.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace ObriRex.EntrySet.Controls.Design
{
	// The ToolboxItemAttribute prevents this designer from appearing
	// in the toolbox. The DesignTimeVisibleAttribute prevents users
	// from adding this component from the toolbox.
   [ToolboxItem( false ),
    DesignTimeVisible(false)]
   internal class ButtonDesigner : System.Windows.Forms.Design.ControlDesigner
   {
      /// <summary>
      /// Stays null if Initialize receives a component that is not a Button, and every other member
      /// dereferences it without a check.
      /// </summary>
      private Button m_Button = null;
      private IComponentChangeService m_oComponentChangeService = null;
      private ISelectionService m_oSelectionService = null;
      /// <summary>
      /// Read by OnSetComponentDefaults, so it is only usable once Initialize has run.
      /// </summary>
      private IDesignerHost m_oDesignerHost = null;

      /// <summary>
      /// Created once in Initialize, but it is only added to the button's Controls on the first
      /// mouse move in WndProc and removed again on mouse leave.
      /// </summary>
      protected HelpMeButtonCtrl m_HelpMeButtonCtrl;
      private DesignerVerb m_VerbLock;
      /// <summary>
      /// Set only by the Verbs getter, so OnLockUnlockControls depends on the verb having been
      /// built from that getter before it is invoked.
      /// </summary>
      private ContainerPanel m_ContainerPanel;

      /// <summary>
      /// Compared against m.Msg in WndProc; any other message goes straight to base.WndProc.
      /// </summary>
      private const int WM_MOUSEENTER = 0x02A1; // 673
 		private const int WM_MOUSELEAVE = 0x02A3; // 675
      private const int WM_MOUSEMOVE = 0x0200; // 512
      private const int WM_LBUTTONUP = 0x0202; // 514
  
      public ButtonDesigner()
      {
      }

      public override void OnSetComponentDefaults()
      {
         base.OnSetComponentDefaults ();

         // Copies the design root's font into Style.Font, so a button dropped on a form starts
         // with the form's font instead of the default.
         if( m_oDesignerHost.RootComponent is Control )
            m_Button.Style.Font = ((Control)m_oDesignerHost.RootComponent).Font;
      }

      public override void Initialize(System.ComponentModel.IComponent component)
      {
         base.Initialize (component);

         // For any other component the fields stay null, and later members that use them will
         // throw.
         if( !(component is Button) )
            return;
         
         m_Button = component as Button;
         m_Button.IsInDesignMode = true;

         m_oComponentChangeService = (IComponentChangeService)GetService(typeof(IComponentChangeService));
         m_oSelectionService = (ISelectionService)GetService(typeof(ISelectionService));
         m_oDesignerHost = (IDesignerHost)GetService(typeof(IDesignerHost));

         m_Button.InvokeOnSetTheme();

         // Entries are grouped by their first string, and the ones with a null handler run nothing
         // when chosen.
         ArrayList items = new ArrayList();

         items.Add( new HelpMeItem("Predefined Styles", "Default", "", new EventHandler(this.OnDefaultStyle) ) );
         items.Add( new HelpMeItem("Predefined Styles", "Standard", "", new EventHandler(this.OnStandardStyle) ) );
         items.Add( new HelpMeItem("Predefined Styles", "Flat", "", new EventHandler(this.OnFlatStyle) ) );
         items.Add( new HelpMeItem("Predefined Styles", "Rounded Small", "", new EventHandler(this.OnRoundedSmallStyle) ) );
         items.Add( new HelpMeItem("Predefined Styles", "Rounded", "", new EventHandler(this.OnRoundedStyle) ) );

         items.Add( new HelpMeItem("How Do I", "Button as the Accept Button", "", new EventHandler(this.OnButtonAsAcceptButton) ) );
         items.Add( new HelpMeItem("How Do I", "Button as the Cancel Button", "", new EventHandler(this.OnButtonAsCancelButton) ) );
         items.Add( new HelpMeItem("How Do I", "Using Form Templates", "", new EventHandler(this.OnUsingFormTemplates) ) );
         
         items.Add( new HelpMeItem("Help", "Basic Documentation", "", new EventHandler(this.OnBasicDoc) ) );
         items.Add( new HelpMeItem("Help", "Class Reference", "", new EventHandler(this.OnClassRef) ) );
         items.Add( new HelpMeItem("Help", "Show Online FAQ", "", null ) );
         items.Add( new HelpMeItem("Help", "Discussion Forum", "", null ) );
         items.Add( new HelpMeItem("Help", "Request Support", "", null ) );

         items.Add( new HelpMeItem("About", "Buy Online Now!", "", null) );
         items.Add( new HelpMeItem("About", "About EntrySet Controls", "", new EventHandler(this.OnAbout) ) );
         
         m_HelpMeButtonCtrl = new HelpMeButtonCtrl("Button", items, 170);
         // A 14 by 14 control, which is what WndProc's placement at Height - 16 assumes.
         m_HelpMeButtonCtrl.Width = 14;
         m_HelpMeButtonCtrl.Height = 14;
      }

      private void OnUsingFormTemplates( object sender, EventArgs e )
      {
         IHelpService helpService	= (IHelpService)GetService(typeof(IHelpService));			
         // Context attributes are cleared before a topic is shown, so the help window shows this
         // topic rather than the current selection's context.
         helpService.ClearContextAttributes();
         helpService.ShowHelpFromUrl("ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/how_do_i/Topic_12.htm");
      }

      private void OnBasicDoc( object sender, EventArgs e )
      {
         IHelpService helpService	= (IHelpService)GetService(typeof(IHelpService));			
         helpService.ClearContextAttributes();
         helpService.ShowHelpFromUrl("ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/components/Button.htm");
      }

      private void OnClassRef( object sender, EventArgs e )
      {
         IHelpService helpService	= (IHelpService)GetService(typeof(IHelpService));			
         helpService.ClearContextAttributes();
         // Looks up the class reference by keyword instead of by a fixed topic address.
         helpService.ShowHelpFromKeyword("ObriRex.EntrySet.Controls.Button");
      }

      private void OnButtonAsAcceptButton( object sender, EventArgs e )
      {
         IHelpService helpService	= (IHelpService)GetService(typeof(IHelpService));			
         helpService.ClearContextAttributes();
         helpService.ShowHelpFromUrl("ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/how_do_i/Topic_01.htm");
      }

      private void OnButtonAsCancelButton( object sender, EventArgs e )
      {
         IHelpService helpService	= (IHelpService)GetService(typeof(IHelpService));			
         helpService.ClearContextAttributes();
         helpService.ShowHelpFromUrl("ms-help://ObriRex.EntrySetControls/EntrySetControlsDoc/html/how_do_i/Topic_02.htm");
      }

      private void OnAbout( object sender, EventArgs e )
      {
         AboutForm frmAbout = new AboutForm();
         // Modal, so the designer waits until the about box is closed.
         frmAbout.ShowDialog();
      }

      protected override void Dispose(bool disposing)
      {
         base.Dispose(disposing);
      }

      protected override void PreFilterProperties(System.Collections.IDictionary properties)
      {
         // Base runs first so that removing these entries takes out whatever the base added,
         // hiding them from the property grid for this button.
         base.PreFilterProperties(properties);

         properties.Remove("BackColor");
         properties.Remove("BackgroundImage");
         properties.Remove("Font");
         properties.Remove("FlatStyle");
         properties.Remove("ForeColor");
         properties.Remove("Image");
         properties.Remove("ImageIndex");
         properties.Remove("ImageAlign");
         properties.Remove("ImageList");
         properties.Remove("RightToLeft");
      }

      private void OnLockUnlockControls( object sender, EventArgs e )
      {
         // Flips the lock on the panel found by the Verbs getter, which changes both the verb text
         // and SelectionRules.
         m_ContainerPanel.LockSubcontrols = !m_ContainerPanel.LockSubcontrols;

         // Selecting the panel and then this control moves the selection away and back, so the
         // control ends up selected again with the new lock state.
         m_oSelectionService.SetSelectedComponents( new Control[] {m_ContainerPanel}, SelectionTypes.Replace );
         m_oSelectionService.SetSelectedComponents( new Control[] {this.Control} , SelectionTypes.Replace);
      }

      public override DesignerVerbCollection Verbs
      {
         get
         {
            // Walks up the parent chain and stops at the nearest ContainerPanel; for a button in a
            // GroupBox inside a ContainerPanel it finds the panel two levels up.
            Control oParent = this.Control.Parent;
            while( oParent != null )
            {
               if( oParent is ContainerPanel )
               {
                  m_ContainerPanel = oParent as ContainerPanel;
                  // This collection replaces the base verbs entirely and holds only the lock
                  // toggle, whose text matches the panel's current state.
                  DesignerVerbCollection coll = new DesignerVerbCollection();
                  if( m_ContainerPanel.LockSubcontrols )
                     m_VerbLock = new DesignerVerb("Unlock Sub Controls", new EventHandler(OnLockUnlockControls));
                  else
                     m_VerbLock = new DesignerVerb("Lock Sub Controls", new EventHandler(OnLockUnlockControls));
                  coll.Add( m_VerbLock );
                  return coll;
               }

               oParent = oParent.Parent;
            }

            return base.Verbs;
         }
      }

      public override SelectionRules SelectionRules
      {
         get
         {
            // Unlike Verbs, the walk keeps going past unlocked panels, so any locked
            // ContainerPanel ancestor, even an outer one, restricts the button.
            Control oParent = this.Control.Parent;
            while( oParent != null )
            {
               if( oParent == null )
                  break;
               if( oParent is ContainerPanel )
               {
                  ContainerPanel dp = oParent as ContainerPanel;
                  if( dp.LockSubcontrols )
                     return SelectionRules.Visible;
               }
               oParent = oParent.Parent;
            }
            return base.SelectionRules;
         }
      }

      private void OnRoundedStyle(object sender, EventArgs   e)
      {
         // Changing then changed is raised so the designer marks the form dirty and re-serializes
         // Style; failures are swallowed so a style pick never faults the designer. The old value
         // is passed as null.
         try{ RaiseComponentChanging( TypeDescriptor.GetProperties(m_Button)["Style"]);}catch{}
         // The style is set before OnSetTheme so the theme is redrawn from the new style values.
         m_Button.SetRoundedStyle();
         m_Button.OnSetTheme();
         try{ RaiseComponentChanged( TypeDescriptor.GetProperties(m_Button)["Style"], null, m_Button.Style); }catch{}
      }

      /// <summary>
      /// Same pattern as OnRoundedStyle, applying the small rounded preset.
      /// </summary>
      private void OnRoundedSmallStyle(object sender, EventArgs e)
      {
         try{ RaiseComponentChanging( TypeDescriptor.GetProperties(m_Button)["Style"]);}catch{}
         m_Button.SetRoundedSmallStyle();
         m_Button.OnSetTheme();
         try{ RaiseComponentChanged( TypeDescriptor.GetProperties(m_Button)["Style"], null, m_Button.Style); }catch{}
      }

      private void OnFlatStyle(object sender, EventArgs e)
      {
         try{ RaiseComponentChanging( TypeDescriptor.GetProperties(m_Button)["Style"]);}catch{}
         m_Button.SetFlatStyle();
         m_Button.OnSetTheme();
         try{ RaiseComponentChanged( TypeDescriptor.GetProperties(m_Button)["Style"], null, m_Button.Style); }catch{}
      }

      private void OnStandardStyle(object sender, EventArgs   e)
      {
         try{ RaiseComponentChanging( TypeDescriptor.GetProperties(m_Button)["Style"]);}catch{}
         m_Button.SetStandardStyle();
         m_Button.OnSetTheme();
         try{ RaiseComponentChanged( TypeDescriptor.GetProperties(m_Button)["Style"], null, m_Button.Style); }catch{}
      }

      private void OnDefaultStyle(object sender, EventArgs e)
      {
         try{ RaiseComponentChanging( TypeDescriptor.GetProperties(m_Button)["Style"]);}catch{}
         m_Button.SetDefaultStyle();
         m_Button.OnSetTheme();
         try{ RaiseComponentChanged( TypeDescriptor.GetProperties(m_Button)["Style"], null, m_Button.Style); }catch{}
      }

      protected override void WndProc(ref Message m)
      {
         try
         {
            if ( m.Msg == WM_MOUSEENTER)
            {
               // Lets the button show its hover look at design time, where it gets no real mouse
               // input.
               m_Button.InvokeOnMouseEnter();
            }
		      else if( m.Msg == WM_MOUSEMOVE )
            {
               // Added lazily on the first move after entering. With a button height of 23, Top is
               // 23 - 16 = 7, so the 14 pixel control sits 2 pixels above the bottom edge and 2
               // pixels from the left.
               if( !m_Button.Controls.Contains(m_HelpMeButtonCtrl) )
               {
                  m_HelpMeButtonCtrl.Left = 2;
                  m_HelpMeButtonCtrl.Top = m_Button.Height - 16;
                  m_Button.Controls.Add(m_HelpMeButtonCtrl);
                  m_HelpMeButtonCtrl.BringToFront();
               }
               // Passes screen coordinates from Cursor.Position, not the client coordinates
               // carried in the message.
               m_HelpMeButtonCtrl.DoMouseMove( Cursor.Position );
            }
		      else if( m.Msg == WM_LBUTTONUP )
            {
               // The click goes to the help control, and the message still reaches base.WndProc
               // afterwards.
               m_HelpMeButtonCtrl.DoMouseClick( Cursor.Position );
            }
            else if (m.Msg == WM_MOUSELEAVE)
		      {
               m_Button.InvokeOnMouseLeave();
               // The help control stays on the button only when DoMouseMove returns true for the
               // current cursor position.
               if( !m_HelpMeButtonCtrl.DoMouseMove( Cursor.Position ) )
               {
                  m_Button.Controls.Remove(m_HelpMeButtonCtrl);
               }
               // Mouse leave skips base.WndProc, unless an exception above sent control to the
               // empty catch, in which case it falls through to the base call.
               return;
            }
         }
         catch
         {
         }
         
         // Every message except a mouse leave that completes reaches the base designer after the
         // handling above.
         base.WndProc(ref m);
      }
   }
}
