/*
 * Supplies design-time behaviour for an OutlookList: an Edit Items verb, a small help button that
 * opens color scheme and help menus, routing of mouse messages so the list's own hit-tested areas
 * and scrollbars respond inside the designer, and cleanup of columns when the list or a column is
 * removed. Initialize must run first: it captures the list and the selection, host and change
 * services and subscribes to their events, which Dispose unhooks. Style changes, item edits and
 * column removals are each wrapped in component changing/changed notifications so the host
 * regenerates code and marks the document dirty. The nested context class lets the items editor
 * run with this designer as its service provider.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using ObriRex.EntrySet.Common;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Collections;
using ObriRex.EntrySet.Design;
using System.Collections.Generic;
using ObriRex.EntrySet.Controls;
using ObriRex.EntrySet.Controls.Design;




namespace ObriRex.EntrySet.Lists.Design
{
	#region OutlookListDesigner

	
	/// <summary>
	/// Hidden from the toolbox and the design surface; it serves as its own editor service and
	/// service provider so a UITypeEditor started from the Edit Items verb reaches this designer.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	internal class OutlookListDesigner : ControlDesigner, IWindowsFormsEditorService, IServiceProvider, IDesignerStyleManager
	{
		#region WndProc Override

		/// <summary>
		/// Window message codes compared against Message.Msg in WndProc; these five together select
		/// the messages that get scrollbar and hit-test routing.
		/// </summary>
		public const int WM_MOUSEMOVE		= 0x200;
		public const int WM_MOUSEENTER		= 0x2A1;
		public const int WM_MOUSELEAVE		= 0x2A3;
		public const int WM_LBUTTONDOWN		= 0x201;
		public const int WM_LBUTTONUP		= 0x202;

		#endregion

        #region Class Member Declarations

        private IComponentChangeService m_oComponentChangeService;
		private OutlookList m_List;
		private HelpMeButtonCtrl m_HelpMeButtonCtrl;
        private ISelectionService m_oSelectionService;
		private IDesignerHost m_oDesignerHost;
        private DesignerVerbCollection m_Verbs;
        /// <summary>
        /// Set by SetSelectedComponents and cleared on every selection change; while true, a left
        /// button down on a hit-tested area does not make the list the selected component.
        /// </summary>
        private bool m_IsOtherComponentSelecting;
        /// <summary>
        /// Guards re-entry: destroying columns while a whole list is removed raises
        /// ComponentRemoving for each column, and this flag makes those nested calls skip the
        /// single-column branch.
        /// </summary>
        private bool m_IsRemoving;
        /// <summary>
        /// The lock or unlock verb currently in m_Verbs, replaced on each read of Verbs so its
        /// caption follows the panel's LockSubcontrols.
        /// </summary>
        private DesignerVerb m_VerbLock;
        /// <summary>
        /// Nearest ContainerPanel ancestor, recorded by the Verbs getter and toggled by
        /// OnLockUnlockControls.
        /// </summary>
        private ContainerPanel m_ContainerPanel;

		
		/// <summary>
		/// Builds the color scheme menu entries in Initialize and applies a chosen theme in
		/// ApplyStyle.
		/// </summary>
		private OutlookListStyleManager	m_StyleManager = new OutlookListStyleManager();

        #endregion

        #region Constructor/Destructor

        /// <summary>
        /// The collection starts with Edit Items alone; the lock verb is added later by the Verbs
        /// getter when a ContainerPanel ancestor exists.
        /// </summary>
        public OutlookListDesigner()
        {
			m_Verbs = new DesignerVerbCollection();
        
            DesignerVerb verbAdd = new DesignerVerb("Edit Items", new EventHandler(OnAddItems));
            m_Verbs.Add(verbAdd);
        }

        /// <summary>
        /// Unhooks the selection, deactivation and removal events so a disposed designer no longer
        /// receives them, and tears down the list's filter menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_oComponentChangeService != null)
                {
                    m_oComponentChangeService.ComponentRemoving -= new ComponentEventHandler(m_oComponentChangeService_ComponentRemoving);
                }

                if (m_oSelectionService != null)
                {
                    m_oSelectionService.SelectionChanged -= new EventHandler(m_oSelectionService_SelectionChanged);
                }

                if (m_oDesignerHost != null)
                {
                    m_oDesignerHost.Deactivated -= new EventHandler(m_oDesignerHost_Deactivated);
                }

                m_List.DestroyFilterMenu();
            }

            base.Dispose (disposing);
        }

        #endregion

        #region Initialize

        public override void Initialize(IComponent component)
        {
            // The base call must come first so Control and GetService resolve through the
            // component's site.
            base.Initialize (component);

			// Find selection and designer hosting services
            m_oSelectionService = (ISelectionService)GetService(typeof(ISelectionService));
            m_oDesignerHost = (IDesignerHost)GetService(typeof(IDesignerHost));

            m_List = (OutlookList)this.Control;

            // Back-reference that lets the list reach its designer.
            m_List.Designer = this;

            List<HelpMeItem> items = new List<HelpMeItem>();

            // Color scheme entries are added only while RuntimeEngine.EvalEnd is false; the help
            // and about entries below are added in either case.
            if (!RuntimeEngine.EvalEnd )
            {
                m_StyleManager.CreateHelpMeMenuCommands(items, "Color Scheme", this, typeof(OutlookListColorStyleTheme));
            }

            items.Add(new HelpMeItem("Help", "Basic Documentation", "",  new EventHandler(this.OnBasicDoc)));	
            items.Add(new HelpMeItem("Help", "Class Reference", "",  new EventHandler(this.OnClassRef)));	
            // Entries created with a null handler get no action from this designer.
            items.Add(new HelpMeItem("Help", "Show Online FAQ", "", null));	
            items.Add(new HelpMeItem("Help", "Discussion Forum", "", null));	
            items.Add(new HelpMeItem("Help", "Request Support", "", null));	
            items.Add(new HelpMeItem("About", "Buy Online Now!", "", null));	
            items.Add(new HelpMeItem("About", "About .NET WinForms Suite", "", new EventHandler(this.OnAbout)));

            // The button is 14 by 14 pixels and is not yet on the list; WndProc places it on the
            // first mouse move.
            m_HelpMeButtonCtrl = new HelpMeButtonCtrl("OutlookList", items, 170);
            m_HelpMeButtonCtrl.Width = 14;
            m_HelpMeButtonCtrl.Height = 14;


			// Get selection and designer hosting services
            m_oSelectionService = (ISelectionService)GetService(typeof(ISelectionService));
            m_oDesignerHost = (IDesignerHost)GetService(typeof(IDesignerHost));
            m_oComponentChangeService = (IComponentChangeService)GetService(typeof(IComponentChangeService));

            // Listen to events
            m_oSelectionService.SelectionChanged += new EventHandler(m_oSelectionService_SelectionChanged);
            m_oDesignerHost.Deactivated += new EventHandler(m_oDesignerHost_Deactivated);
            m_oComponentChangeService.ComponentRemoving += new ComponentEventHandler(m_oComponentChangeService_ComponentRemoving);
		}

        /// <summary>
        /// Only sets the flag that WndProc checks before selecting the list; the flag stays set
        /// until the next SelectionChanged.
        /// </summary>
        internal void SetSelectedComponents(Component[] components)
        {
            m_IsOtherComponentSelecting = true;
        }

		/// <summary>
		/// Raises a changing/changed pair with no member, so the host treats the whole list as
		/// modified and regenerates its code.
		/// </summary>
		private void OnDataCreateColumns(object sender, EventArgs e)
		{
            IComponentChangeService changeService = (IComponentChangeService)GetService(typeof(IComponentChangeService));
            changeService.OnComponentChanging(m_List, null);
            changeService.OnComponentChanged(m_List, null, null, null);
		}

        #endregion

        #region IDesignerStyleManager Implementation

        /// <summary>
        /// Handler for the color scheme menu items; any sender that is not an ActionMenuItem is
        /// ignored before notifications start.
        /// </summary>
        public void ApplyStyle(object sender, EventArgs e)
        {
            ActionMenuItem item = sender as ActionMenuItem;

            if (item == null)
                return;

            IComponentChangeService changeService 
                = (IComponentChangeService)GetService(typeof(IComponentChangeService));     

            changeService.OnComponentChanging(m_List, null);

            // ThemeType is compared with the enum's full type name, and the item's Tag must hold a
            // member name of OutlookListColorStyleTheme for Enum.Parse to succeed; the changed
            // notification is raised whether or not the theme matched.
            if (item.ThemeType == typeof(OutlookListColorStyleTheme).ToString())
            {
                m_StyleManager.ApplyStyle(m_List,
                    (OutlookListColorStyleTheme)Enum.Parse(typeof(OutlookListColorStyleTheme), item.Tag.ToString()));
            }
            changeService.OnComponentChanged(m_List, null, null, null);
        }

        #endregion

        #region Updating the design code

        /// <summary>
        /// propertyName must name a property of the component, since the descriptor lookup result
        /// is used without a check.
        /// </summary>
        public void UpdateCode(string propertyName, object newPropertyValue)
        {
            // get the property we need to update
            //
            PropertyDescriptor propertyDescriptor = TypeDescriptor.GetProperties(Component)[propertyName];

            // we must notify the designer that we are changing this component so that it can
            // ensure that the code for this component is regenerated
            //
            RaiseComponentChanging(propertyDescriptor);

            // update the property
            //
            object oldPropertyValue = propertyDescriptor.GetValue(m_List);
            // The old value is read before the set so the changed notification can carry both
            // values for undo.
            propertyDescriptor.SetValue(m_List, newPropertyValue);

            // notify the designer that the component has changed, so that it updates the code and dirty bit
            //
            RaiseComponentChanged(propertyDescriptor, oldPropertyValue, newPropertyValue);
        }

        #endregion

        #region DoDefaultAction

        /// <summary>
        /// Left empty so double-clicking the list in the designer does nothing instead of running
        /// the base default action.
        /// </summary>
        public override void DoDefaultAction()
        {
        }

        #endregion

        #region Verbs and Event Handlers

        private void OnAbout(object sender, EventArgs e)
        {
            AboutForm f = new AboutForm();
            f.ShowDialog();
        }

        private void OnClassRef(object sender, EventArgs e)
        {
            // Context attributes are cleared first so the help lookup is driven by the keyword
            // alone.
            IHelpService helpService = (IHelpService)GetService(typeof(IHelpService));

            helpService.ClearContextAttributes();
            helpService.ShowHelpFromKeyword("ObriRex.EntrySet.Lists.OutlookList");
        }
		
        private void OnBasicDoc(object sender, EventArgs e)
        {
            IHelpService helpService = (IHelpService)GetService(typeof(IHelpService));

            helpService.ClearContextAttributes();
            helpService.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/EntrySetListsDoc/OutlookList.html");
        }

        public override void OnSetComponentDefaults()
        {
            base.OnSetComponentDefaults ();
            // Runs when the list is first placed on a form, after the base defaults are set.
            m_List.BindFlagMenu(true);
        }

        /// <summary>
        /// Runs the Items editor inside one transaction so its edits undo as a unit; passing this
        /// designer as the provider lets the editor obtain IWindowsFormsEditorService from the
        /// explicit GetService below.
        /// </summary>
        private void OnAddItems(object sender, EventArgs e)
        {
            using (DesignerTransaction transaction = m_oDesignerHost.CreateTransaction("Adding items"))
            {
                PropertyDescriptor itemsProp = TypeDescriptor.GetProperties(Component)["Items"];
                object editor = itemsProp.GetEditor(typeof(UITypeEditor));
                UITypeEditor itemsEditor = (UITypeEditor)editor;
                itemsEditor.EditValue(new TypeDescriptorContextImpl(this, itemsProp), this, itemsProp.GetValue(Component));
                // The changing/changed pair with null values makes the host regenerate the Items
                // code whatever the editor did.
                RaiseComponentChanging(TypeDescriptor.GetProperties(m_List)["Items"]);
                RaiseComponentChanged(TypeDescriptor.GetProperties(m_List)["Items"], null, null);

                // If an exception leaves the using block before this line, disposing the
                // transaction cancels it.
                transaction.Commit();
            }
        }

        #endregion

        #region Designer Helper Methods

        private void m_oSelectionService_SelectionChanged(object sender, EventArgs e)
        {
            // A new selection clears the flag set by SetSelectedComponents, repaints the list and
            // tears down its transient UI through DestroyAll.
            IsOtherComponentSelecting = false;
            m_List.Invalidate();
            m_List.DestroyAll();
        }
		
        private void m_oDesignerHost_Deactivated(object sender, EventArgs e)
        {
            m_List.DestroyAll();
        }

        /// <summary>
        /// Handles two cases: the list itself being removed, which destroys all its columns, and a
        /// single column being removed, which detaches it from this designer's list.
        /// </summary>
        private void m_oComponentChangeService_ComponentRemoving(object sender, ComponentEventArgs e)
        {
            m_List.DestroyAll();

            IComponentChangeService changeService = (IComponentChangeService)GetService(typeof(IComponentChangeService));

            // column collection editor component selection is removed
            //
            if (e.Component as OutlookList != null)
            {
                m_IsRemoving = true;

                OutlookList list = e.Component as OutlookList;
                changeService.OnComponentChanging(list, null);

                if (list.Columns != null )
                {
                    // destroy columns
                    //
                    ArrayList columns = new ArrayList(list.Columns);

                    
                    // Rows are cleared before the columns they depend on are destroyed.
                    list.Rows.Clear();

                    foreach ( OutlookListColumn listColumn in columns)
                    {
                        m_oDesignerHost.DestroyComponent(listColumn);
                    }

                    list.Columns.Clear();
                }
                list.Controls.Clear();
                
                changeService.OnComponentChanged(list, null, null, null);
                m_IsRemoving = false;
            }
            else if (e.Component as OutlookListColumn != null && ! m_IsRemoving)
            {
                try
                {
                    m_IsRemoving = true;
                    changeService.OnComponentChanging(m_List, null);
                    // The column is taken out of the list before its component is destroyed, and
                    // destroying it raises this handler again, which the flag turns away.
                    m_List.Columns.Remove(e.Component as OutlookListColumn);

                    m_oDesignerHost.DestroyComponent(e.Component);
                    
                    // For example, removing the only column leaves Count at 0, so the rows are
                    // cleared as well.
                    if ( m_List.Columns.Count == 0)
                        // no more columns present so clear rows
                        m_List.Rows.Clear();

                    changeService.OnComponentChanged(m_List, null, null, null);
                    m_List.IsColumnSizeChanged = true;
                    m_IsRemoving = false;
                }
                catch(Exception ex)
                {
                    MessageBox.Show(ex.StackTrace);
                }
            }
        }
       
        internal bool IsOtherComponentSelecting
        {
            get { return m_IsOtherComponentSelecting ; }
            set { m_IsOtherComponentSelecting = value; }
        }

        #endregion

        #region Messages Handling

        /// <summary>
        /// Draws the help button on demand and decides per message whether the list, its scrollbars
        /// or the base designer handles it.
        /// </summary>
        protected override void WndProc(ref Message m)
		{
            try
            {
				// Paint HelpMe

				if (m.Msg == OutlookListDesigner.WM_MOUSEMOVE)
				{
					if (!m_List.Controls.Contains(m_HelpMeButtonCtrl ))
					{
						// Places the button 2 pixels in from the left and 16 up from the bottom;
						// for a list 200 pixels high, Top is 184 and the 14-pixel button ends at
						// 198.
						m_HelpMeButtonCtrl.Left = 2;
						m_HelpMeButtonCtrl.Top  = m_List.Height  - 16;
				
						m_List.Controls.Add(m_HelpMeButtonCtrl);

						m_HelpMeButtonCtrl.BringToFront();
					}
				
					// Cursor.Position is in screen coordinates, unlike the client point taken from
					// LParam below.
					m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position);

				}
				else if (m.Msg == OutlookListDesigner.WM_LBUTTONUP) 
				{
					m_HelpMeButtonCtrl.DoMouseClick(Cursor.Position);
				}
				else if (m.Msg == OutlookListDesigner.WM_MOUSELEAVE) 
				{
					// On leave the button is removed only when DoMouseMove returns false.
					if (!m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position))
					{
						m_List.Controls.Remove(m_HelpMeButtonCtrl);
					}
				}

            
                if (m.Msg == OutlookListDesigner.WM_MOUSEMOVE ||
                    m.Msg == OutlookListDesigner.WM_MOUSEENTER ||
                    m.Msg == OutlookListDesigner.WM_MOUSELEAVE ||
					m.Msg == OutlookListDesigner.WM_LBUTTONDOWN ||
					m.Msg == OutlookListDesigner.WM_LBUTTONUP)
                {
                    // The Point(int) constructor takes x from the low 16 bits and y from the high
                    // 16 bits; an LParam of 0x00140032 gives (50, 20).
                    Point ptClient = new Point(m.LParam.ToInt32());
					IntPtr	hVScroll;
					IntPtr	hHScroll;

					// The scrollbar object type depends on the theme, so the cast is chosen per
					// ScrollbarTheme to get the window handle.
					if ( m_List.ThemeStyle.ScrollbarTheme == ScrollbarTheme.Office )
					{
						hVScroll = ((OfficeVScrollBar)this.m_List.SystemVScrollBar).Handle;
					}
					else
					{
						hVScroll = ((SystemVScrollBar)this.m_List.SystemVScrollBar).Handle;
					}

					if ( m_List.ThemeStyle.ScrollbarTheme == ScrollbarTheme.Office )
					{
						hHScroll = ((OfficeHScrollBar)this.m_List.SystemHScrollBar).Handle;
					}
					else
					{
						hHScroll =((SystemHScrollBar)this.m_List.SystemHScrollBar).Handle;
					}


					

                    // Allow the system scrollbar to process events

                    if (m.HWnd == hVScroll|| m.HWnd == hHScroll)
                    {
                        DefWndProc(ref m);
                        Cursor.Current = Cursors.Arrow;
                        this.Control.Invalidate();
                        return;
                    }
                    else if (m_List.HitTest(ptClient, m.Msg) ) 
                    {
                        DefWndProc(ref m);

						// A button up on a hit-tested area raises changing/changed for Style so
						// the host persists whatever the click changed.
						if (m.Msg == OutlookListDesigner.WM_LBUTTONUP) 
						{
                             try
                             {
                                 RaiseComponentChanging(TypeDescriptor.GetProperties((OutlookList)this.Control)["Style"]);
                             }
                             catch (Exception)
                             {
                             }
                             try
                             {
                                 RaiseComponentChanged(TypeDescriptor.GetProperties((Control)this.Control)["Style"], null, ((OutlookList)this.Control).Style);
                             }
                             catch (Exception)
                             {
                             }
						}	

						// Selects the list on button down unless another component is in the
						// middle of selecting.
						if (m.Msg == WM_LBUTTONDOWN && !IsOtherComponentSelecting)
						{
							// Notify the selection service that this component has been selected.
							ISelectionService s = (ISelectionService)GetService(typeof(ISelectionService));
							s.SetSelectedComponents(new Control[] { this.Control });
						}

                        return;
                    }
                    else
                    {
                        // Allow clicking on subcontrols in base control
                        DefWndProc(ref m);
                    }
                }

                // Messages outside the five routed codes also reach the base here.
                base.WndProc (ref m);
            }
            catch(Exception)
            {
                
            }
		}


        #endregion

        #region IWindowsFormsEditorService Implementation

        public void DropDownControl(Control control) 
		{
		}

		public void CloseDropDown() 
		{
		}

		/// <summary>
		/// Editor dialogs are shown modally with no owner window.
		/// </summary>
		public DialogResult ShowDialog(Form dialog)
		{
			return dialog.ShowDialog();
		}

		/// <summary>
		/// Answers requests for the editor service with this designer and forwards every other type
		/// to the component's site.
		/// </summary>
		object IServiceProvider.GetService(Type serviceType) 
		{
			if (serviceType == typeof(IWindowsFormsEditorService))
				return this;
			return Component.Site.GetService(serviceType);
		}

		#endregion
 
        #region Designer Support for ContainerPanel

        /// <summary>
        /// Toggling LockSubcontrols also changes what SelectionRules returns for this list.
        /// </summary>
        private void OnLockUnlockControls(object sender, EventArgs e)
        {
            m_ContainerPanel.LockSubcontrols = !m_ContainerPanel.LockSubcontrols;

            // this will cause the parent component to be shown as selected
            //
            m_oSelectionService.SetSelectedComponents(new Control[] { m_ContainerPanel }, SelectionTypes.Replace);

            // update back the selection from the parent control
            //
            m_oSelectionService.SetSelectedComponents(new Control[] { Control }, SelectionTypes.Replace);
        }

        #endregion

        /// <summary>
        /// Walks up the parents to the nearest ContainerPanel and swaps in a lock verb whose
        /// caption matches the panel's state; removing the previous verb first keeps a single lock
        /// verb in the collection.
        /// </summary>
        public override DesignerVerbCollection Verbs
        {
            get
            {
                Control c = this.Control.Parent;

                while (c != null)
                {
                    if (c is ContainerPanel)
                    {
                        m_ContainerPanel = c as ContainerPanel;

                        if ( m_Verbs.Contains(m_VerbLock ))
                        {
                            m_Verbs.Remove(m_VerbLock);
                        }

                        if (m_ContainerPanel.LockSubcontrols)
                        {
                            m_VerbLock = new DesignerVerb("Unlock Sub Controls", new EventHandler(OnLockUnlockControls));
                        }
                        else
                        {
                            m_VerbLock = new DesignerVerb("Lock Sub Controls", new EventHandler(OnLockUnlockControls));
                        }

                        m_Verbs.Add(m_VerbLock);
                        break;
                    }
                    c = c.Parent;
                }

                return this.m_Verbs;
            }
        }

        /// <summary>
        /// Any locked ContainerPanel ancestor, not only the nearest, reduces the rules to Visible
        /// so the list cannot be moved or resized; unlocked panels are passed over.
        /// </summary>
        public override SelectionRules SelectionRules
        {
            get
            {
                Control c = this.Control.Parent;

                while (c != null)
                {
                    if (c is ContainerPanel)
                    {
                        ContainerPanel panel = c as ContainerPanel;

                        if (panel.LockSubcontrols)
                        {
                            return SelectionRules.Visible;
                        }
                    }
                    c = c.Parent;
                }
                return base.SelectionRules;
            }
        }

		#region Class TypeDescriptorContextImpl
		
		/// <summary>
		/// Context handed to the Items editor: Instance is the designed component, Container comes
		/// from its site, and services resolve through the designer.
		/// </summary>
		internal class TypeDescriptorContextImpl : ITypeDescriptorContext, IServiceProvider 
		{
			private OutlookListDesigner designer;
			private PropertyDescriptor propDescriptor;
         
			#region Private Methods

			public TypeDescriptorContextImpl(OutlookListDesigner designer, PropertyDescriptor propDescriptor) 
			{
				this.designer = designer;
				this.propDescriptor = propDescriptor;
			}

			private IComponentChangeService ComponentChangeService
			{
				// Looked up through the designer on every access rather than cached.
				get { return(IComponentChangeService)GetService(typeof(IComponentChangeService)); }
			}

            #endregion

			#region ITypeDescriptorContext and IServiceProvider Implementation

			public object GetService(Type serviceType) 
			{
				return designer.GetService(serviceType);
			}

			IContainer ITypeDescriptorContext.Container 
			{
				get { return designer.Component.Site.Container; }
			}

			public object Instance 
			{
				get { return designer.Component; }
			}

			public PropertyDescriptor PropertyDescriptor 
			{
				get { return propDescriptor; }
			}

			void ITypeDescriptorContext.OnComponentChanged() 
			{
				if (ComponentChangeService != null) 
				{
					ComponentChangeService.OnComponentChanged(Instance, PropertyDescriptor, null, null);
				}
			}

			/// <summary>
			/// Returns false when the change is refused because a checkout was canceled; other
			/// checkout exceptions propagate to the editor.
			/// </summary>
			bool ITypeDescriptorContext.OnComponentChanging() 
			{

				if (ComponentChangeService != null) 
				{
					try 
					{
						ComponentChangeService.OnComponentChanging(Instance, PropertyDescriptor);
					} 
					catch (CheckoutException ex) 
					{
						if (ex == CheckoutException.Canceled) 
						{
							return false;
						}
						throw ex;
					}
				}
				return true;
			}

			#endregion
		}
		
		#endregion
	}

	#endregion // OutlookListDesigner
}
