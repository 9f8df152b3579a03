/*
 * Provides design-time support for calendar controls. On Initialize, the base designer caches the
 * designer services and builds a help button whose menu lists color-scheme commands, help entries
 * and an About entry. WndProc puts that button inside the calendar on mouse moves and sends
 * messages aimed at the month selector or the navigation arrows straight to default handling.
 * ApplyStyle wraps a theme change in component-changing and component-changed notifications.
 * Subclasses must override GetCalendar. CalendarDesigner binds the designer to LightCalendar and
 * supplies its own style manager.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Drawing.Design;

namespace ObriRex.ScheduleSet.Calendars.Design
{
	/// <summary>
	/// The base designer never knows which calendar it serves, so WndProc and ApplyStyle call
	/// GetCalendar each time and depend on a subclass override.
	/// </summary>
	[DesignTimeVisible(false), ToolboxItem(false)] 
	internal class CalendarDesignerBase : ControlDesigner, IServiceProvider, IWindowsFormsEditorService, IDesignerStyleManager
	{
		/// <summary>
		/// Win32 message ids that WndProc compares against Message.Msg.
		/// </summary>
		private const int WM_MOUSEMOVE = 0x0200;
		private const int WM_LBUTTONDOWN = 0x0201;
		private const int WM_LBUTTONUP = 0x0202;
		private const int WM_MOUSEHOVER = 0x02A1;
		private const int WM_MOUSELEAVE = 0x02A3;

		/// <summary>
		/// Created in Initialize, added to the calendar's Controls on a mouse move and taken out
		/// again on mouse leave.
		/// </summary>
		protected HelpMeButtonCtrl			m_HelpMeButtonCtrl = null;
		protected IComponentChangeService	m_oComponentChangeService = null;
		protected ISelectionService			m_oSelectionService = null;
		protected IDesignerHost				m_oDesignerHost = null;
		protected DesignerVerbCollection	m_Verbs = null;
		/// <summary>
		/// A derived designer may replace this in its constructor; because Initialize runs later,
		/// the replacement is the manager that builds the color-scheme menu commands.
		/// </summary>
		protected DesignerStyleManager m_StyleManager = new DesignerStyleManager();

		public CalendarDesignerBase()
		{
			m_Verbs = new DesignerVerbCollection ();
		}

		/// <summary>
		/// Throws unless overridden, so a designer used without an override fails on its first
		/// mouse message or theme change.
		/// </summary>
		internal virtual CalendarBase GetCalendar ()
		{
			throw new NotImplementedException ("CalendarDesigner.GetCalendar()");
		}
		
		public override void Initialize(IComponent component)
		{
			base.Initialize (component);
			
			m_oComponentChangeService = (IComponentChangeService)this.GetService( typeof (IComponentChangeService));
			m_oSelectionService = (ISelectionService)this.GetService( typeof( ISelectionService));
			m_oDesignerHost = (IDesignerHost)this.GetService( typeof( IDesignerHost));

			ArrayList ar = new ArrayList();
			// The style manager adds one menu command per CalendarColorStyleTheme value to the
			// list; the help and about items below are appended after them.
			m_StyleManager.CreateHelpMeMenuCommands (ar, "Color Scheme", this, typeof (CalendarColorStyleTheme));

			ar.Add (new HelpMeItem ("Help", "Basic Documentation", "", new EventHandler (OnBasicDoc)));
			ar.Add (new HelpMeItem ("Help", "Class Reference", "", new EventHandler (OnClassRef)));
			ar.Add (new HelpMeItem ("Help", "Show Online FAQ", "", null));
			ar.Add (new HelpMeItem ("Help", "Discussion Forum", "", null));
			ar.Add (new HelpMeItem ("Help", "Request Support", "", null));
			ar.Add (new HelpMeItem ("About", "Buy Online Now!", "", null));
			ar.Add (new HelpMeItem ("About", "About .NET WinForms Suite", "", new EventHandler( OnAbout)));

			// The button is only built here; WndProc positions it and adds it to the calendar
			// later.
			m_HelpMeButtonCtrl = new HelpMeButtonCtrl ("Calendar", ar, 170);
			m_HelpMeButtonCtrl.Width = 14;
			m_HelpMeButtonCtrl.Height = 14;

		}

        /// <summary>
        /// Chooses a help page by the concrete type of the designed component; a component of any
        /// other type shows nothing.
        /// </summary>
        private void OnBasicDoc(object sender, EventArgs e)
        {
            IHelpService s = (IHelpService)GetService(typeof(IHelpService));
            s.ClearContextAttributes();
            if (this.Component is GridCalendar)
            {
                s.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/ScheduleSetCalendarsDoc/GridCalendar.html");
            }
            else if (this.Component is LightCalendar)
            {
                s.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/ScheduleSetCalendarsDoc/LightCalendar.html");
            }
            else if (this.Component is RichCalendar)
            {
                s.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/ScheduleSetCalendarsDoc/RichCalendar.html");
            }
            else if (this.Component is Roster)
            {
                s.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/ScheduleSetCalendarsDoc/Roster.html");
            }
        }

        /// <summary>
        /// Opens the class reference by the full type name of the designed component; other
        /// component types show nothing.
        /// </summary>
        private void OnClassRef(object sender, EventArgs e)
        {
            IHelpService s = (IHelpService)GetService(typeof(IHelpService));
            s.ClearContextAttributes();
            if (this.Component is GridCalendar)
            {
                s.ShowHelpFromKeyword("ObriRex.ScheduleSet.Calendars.GridCalendar");
            }
            else if (this.Component is LightCalendar)
            {
                s.ShowHelpFromKeyword("ObriRex.ScheduleSet.Calendars.LightCalendar");
            }
            else if (this.Component is RichCalendar)
            {
                s.ShowHelpFromKeyword("ObriRex.ScheduleSet.Calendars.RichCalendar");
            }
            else if (this.Component is Roster)
            {
                s.ShowHelpFromKeyword("ObriRex.ScheduleSet.Calendars.Roster");
            }
        }
			
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            
			base.Dispose (disposing);
		}
		
		/// <summary>
		/// Returns the collection created in the constructor; this class adds no verbs to it.
		/// </summary>
		public override DesignerVerbCollection Verbs 
		{
			get
			{
				return m_Verbs;
			}
		}
		
		private void OnAbout( object sender, EventArgs e)
		{
			ObriRex.ScheduleSet.Common.AboutForm af = new ObriRex.ScheduleSet.Common.AboutForm();
			af.ShowDialog();
		}

		/// <summary>
		/// Handles a color-scheme menu command; any sender that is not an ActionMenuItem is
		/// ignored.
		/// </summary>
		public void ApplyStyle (object sender, EventArgs e)
		{
			ActionMenuItem item = sender as ActionMenuItem;
			if (item == null)
				return;

			IComponentChangeService ics = (IComponentChangeService)GetService (typeof (IComponentChangeService));
			// Raising Changing before the edit and Changed after it lets the designer host treat
			// the theme change as a single component modification.
			ics.OnComponentChanging (GetCalendar (), null);

			// Type.ToString gives the full type name, so only items whose ThemeType carries that
			// exact name are applied, and their Tag must hold the name of an enum member for
			// Enum.Parse.
			string colorTheme = typeof (CalendarColorStyleTheme).ToString();

			if (item.ThemeType == colorTheme)
				m_StyleManager.ApplyStyle (GetCalendar(),(CalendarColorStyleTheme) Enum.Parse (typeof (CalendarColorStyleTheme), item.Tag.ToString()));

			// Raised even when the item's ThemeType did not match and nothing was applied.
			ics.OnComponentChanged(GetCalendar (),	null, null, null);			
		}

		#region Message Handling

		/// <summary>
		/// Mouse moves keep the help button attached and tracking the cursor, a left-button release
		/// clicks it, and a mouse leave may detach it.
		/// </summary>
		protected override void WndProc (ref Message m)
		{
			try
			{
				if( m.Msg == WM_MOUSEHOVER )
				{
				}
				else if( m.Msg == WM_MOUSEMOVE )
				{
					if (!GetCalendar().Controls.Contains( m_HelpMeButtonCtrl))
					{
						m_HelpMeButtonCtrl.Left = 2;
						// With the button 14 pixels high, a top of Height - 16 leaves a 2 pixel
						// gap above the calendar's bottom edge, matching the left offset of 2.
						m_HelpMeButtonCtrl.Top = GetCalendar().Height - 16;
						GetCalendar().Controls.Add (m_HelpMeButtonCtrl);
						m_HelpMeButtonCtrl.BringToFront();
					}
					m_HelpMeButtonCtrl.DoMouseMove (Cursor.Position);
				}
				else if( m.Msg == WM_LBUTTONUP)
				{
					m_HelpMeButtonCtrl.DoMouseClick( Cursor.Position);
				}
				else if( m.Msg == WM_MOUSELEAVE )
				{
					// The button is removed only when DoMouseMove returns false; mouse-leave
					// messages return here and never reach base.WndProc.
					if (!m_HelpMeButtonCtrl.DoMouseMove (Cursor.Position))
					{
						GetCalendar().Controls.Remove (m_HelpMeButtonCtrl);
					}
					return;
				}

				MonthSelectorButton ms = GetCalendar().MonthSelectorButton;
				if (ms != null)
				{
					// Messages for the selector button or its popup skip the designer and go to
					// default handling with an arrow cursor, so the selector reacts as it does at
					// run time.
					if (m.HWnd == ms.Handle || m.HWnd == ms.MonthSelector.Handle)
					{
						Cursor.Current = System.Windows.Forms.Cursors.Arrow;
						this.DefWndProc(ref m);
						return;
					}
					else
					{
						// A left click anywhere else closes an open month selector.
						if (m.Msg == WM_LBUTTONDOWN)
							ms.HideMonthSelector();
					}
				}

				// The navigation arrows get the same pass-through as the month selector.
				Control c = GetCalendar().LeftNavigationArrow;
				if (c != null)
				{
					if (m.HWnd == c.Handle)
					{
						Cursor.Current = System.Windows.Forms.Cursors.Arrow;
						DefWndProc(ref m);
						return;
					}
				}

				c = GetCalendar().RightNavigationArrow;
				if (c != null)
				{
					if (m.HWnd == c.Handle)
					{
						Cursor.Current = System.Windows.Forms.Cursors.Arrow;
						DefWndProc(ref m);
						return;
					}
				}

				if (m.Msg == WM_MOUSEMOVE)
				{
					DefWndProc(ref m);
				}
			}
			catch{}
			// Exceptions raised while routing are swallowed, and the message still falls through
			// to the designer's default handling.
			base.WndProc (ref m);
		}
		#endregion
		#region IWindowsFormsEditorService
		/// <summary>
		/// DropDownControl
		/// </summary>
		public void DropDownControl( System.Windows.Forms.Control control)
		{
		}

		public void CloseDropDown()
		{
		}

		/// <summary>
		/// Shows the dialog modally without an owner window.
		/// </summary>
		public DialogResult ShowDialog (Form dialog)
		{
			return dialog.ShowDialog ();
		}

		#endregion

		#region IServiceProvider Members

		/// <summary>
		/// Answers requests for the editor service with this designer and forwards every other
		/// request to the component's site.
		/// </summary>
		object IServiceProvider.GetService(Type serviceType)
		{
			if ( serviceType == typeof( IWindowsFormsEditorService))
				return this;
			return this.Component.Site.GetService(serviceType);
		}

		#endregion
		/// <summary>
		/// TypeDescriptorContextImpl
		/// </summary>
		internal class TypeDescriptorContextImpl: ITypeDescriptorContext, IServiceProvider
		{
			private CalendarDesignerBase designer;
			private PropertyDescriptor propDescriptor;

			/// <summary>
			/// Context passed to type editors and converters for one property of the designed
			/// component; it takes its services from the designer.
			/// </summary>
			public TypeDescriptorContextImpl(CalendarDesignerBase designer, PropertyDescriptor propDescriptor)
			{
				this.designer = designer;
				this.propDescriptor = propDescriptor;
			}

			private IComponentChangeService ComponentChangeService
			{
				get
				{
					return (IComponentChangeService)GetService(typeof(IComponentChangeService));
				}
			}

			public object GetService(Type serviceType)
			{
				return designer.GetService(serviceType);
			}

			IContainer ITypeDescriptorContext.Container
			{
				get
				{
					return designer.Component.Site.Container;
				}
			}

			public object Instance
			{
				get
				{
					return designer.Component;
				}
			}

			public PropertyDescriptor PropertyDescriptor
			{
				get
				{
					return propDescriptor;
				}
			}

			/// <summary>
			/// Reports the change for this property without old or new values.
			/// </summary>
			void ITypeDescriptorContext.OnComponentChanged()
			{
				if (ComponentChangeService != null)
					ComponentChangeService.OnComponentChanged(Instance, PropertyDescriptor, null, null);
			}

			/// <summary>
			/// Returns false when the change notification is canceled through
			/// CheckoutException.Canceled, so the caller can abandon the edit; other checkout
			/// exceptions are rethrown; returns true when no change service exists.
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
							return false;
						throw ex;
					}
				}
				return true;
			}
		}
	}

	/// <summary>
	/// CalendarDesigner
	/// </summary>
	[ToolboxItem(false),DesignTimeVisible(false)]	
	internal class CalendarDesigner : CalendarDesignerBase
	{
		/// <summary>
		/// Set only when Initialize receives a LightCalendar.
		/// </summary>
		private LightCalendar m_Calendar;

		public CalendarDesigner () : base ()
		{
			// Replaces the base manager before Initialize runs, so the color-scheme commands come
			// from CalendarStyleManager.
			m_StyleManager = new CalendarStyleManager();

		}
		
		internal override CalendarBase GetCalendar ()
		{
			return m_Calendar;
		}

		public override void Initialize(IComponent component)
		{
			// For any other component, base.Initialize is skipped, so the cached services and the
			// help button stay null and GetCalendar returns null.
			if (!(component is LightCalendar) )
				return;

			m_Calendar = component as LightCalendar;

			base.Initialize (component);
		}

        private void OnBasicDoc(object sender, EventArgs e)
        {
            IHelpService s = (IHelpService)GetService(typeof(IHelpService));
            s.ClearContextAttributes();
            s.ShowHelpFromUrl("ms-help://ObriRex.ScheduleSet.Calendars/ScheduleSetCalendarsDoc/LiteCalendar.html");
        }

        private void OnClassRef(object sender, EventArgs e)
        {
            IHelpService s = (IHelpService)GetService(typeof(IHelpService));
            s.ClearContextAttributes();
            s.ShowHelpFromKeyword("ObriRex.ScheduleSet.Calendars.CalendarLite");
        }

		#region Message Handling
		/// <summary>
		/// Passes straight to the base routing.
		/// </summary>
		protected override void WndProc (ref Message m)
		{
			base.WndProc (ref m);
		}

		#endregion
	}
}
