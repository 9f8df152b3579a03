/*
 * A Windows Forms designer for MonthSelector that shows a small help button on the control at
 * design time and passes mouse messages to it. Initialize stores the designer services and builds
 * the button with its menu entries. WndProc adds the button to the control's Controls on the first
 * mouse move, then routes moves and left-button releases to it. On mouse leave it removes the
 * button unless DoMouseMove returns true. Entries with handlers open help through IHelpService or
 * show an about dialog.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;

using ObriRex.ScheduleSet.Common;
using System.ComponentModel.Design.Serialization;


namespace ObriRex.ScheduleSet.Calendars.Design
{
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	internal class MonthSelectorDesigner : ControlDesigner
	{
		/// <summary>
		/// Win32 message codes matched in WndProc against Message.Msg.
		/// </summary>
		private const int WM_MOUSEENTER = 0x2A1;
		private const int WM_MOUSELEAVE = 0x2A3;
		private const int WM_MOUSEMOVE = 0x200;
		private const int WM_LBUTTONUP = 0x202;

	    protected  HelpMeButtonCtrl	m_HelpMeButtonCtrl;

		private MonthSelector					    		m_MonthSelector;

		private IComponentChangeService					m_oComponentChangeService;
		private ISelectionService						m_oSelectionService;
		private IDesignerHost							m_oDesignerHost;


		public MonthSelectorDesigner()
		{
		}

		#region Initialize
		public override void Initialize(IComponent component)
		{
			base.Initialize(component);
			// For any other component the button and the MonthSelector field stay null, so
			// WndProc's mouse handling throws and its catch swallows the error.
			if (!(component is MonthSelector))
				return;

			m_MonthSelector = component as MonthSelector;

		    m_oComponentChangeService = (IComponentChangeService) GetService(
			    typeof(IComponentChangeService));

		    m_oSelectionService = (ISelectionService) GetService(
			    typeof(ISelectionService));

		    m_oDesignerHost = (IDesignerHost) GetService(
			    typeof(IDesignerHost));


			ArrayList items = new ArrayList();
			items.Add(new HelpMeItem("Help", "Basic Documentation", "", new EventHandler(OnBasicDoc)));
			items.Add(new HelpMeItem("Help", "Class Reference", "", new EventHandler(OnClassRef)));
			items.Add(new HelpMeItem("Help", "Show Online FAQ", "", null));
			items.Add(new HelpMeItem("Help", "Discussion Forum", "", null));
			items.Add(new HelpMeItem("Help", "Request Support", "", null));
			items.Add(new HelpMeItem("About", "Buy Online Now!", "", null));
			items.Add(new HelpMeItem("About", "About .NET WinForms Suite", "", new EventHandler(OnAbout)));


			// The button is created once here but is added to the control only in WndProc.
			m_HelpMeButtonCtrl = new HelpMeButtonCtrl("MonthSelector", items, 170);
			m_HelpMeButtonCtrl.Width = 14;
			m_HelpMeButtonCtrl.Height = 14;
		}

		private void OnBasicDoc(object sender, EventArgs e)
		{
			IHelpService help = (IHelpService) GetService(typeof(IHelpService));
			// Clears context attributes before showing help, so earlier context does not affect
			// which help is shown.
			help.ClearContextAttributes();

			help.ShowHelpFromUrl("ms-help://ObriRex.NETWinFormsSuite.V2011.1/ScheduleSetCalendarsDoc/MonthSelector.html");
		}

		private void OnClassRef(object sender, EventArgs e)
		{
			IHelpService help = (IHelpService) GetService(typeof(IHelpService));
			help.ClearContextAttributes();
			help.ShowHelpFromKeyword("ObriRex.ScheduleSet.Calendars.MonthSelector");
		}

		private void OnAbout(object sender, EventArgs e)
		{
			AboutForm af = new AboutForm();
			af.ShowDialog();
		}

		#endregion //Initialize

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			base.Dispose (disposing);
		}
		#endregion //Dispose

		#region WndProc
		protected override void WndProc(ref Message m)
		{
			try
			{
				switch(m.Msg) 
				{
					case WM_MOUSEENTER:
						break;

					case WM_MOUSEMOVE:
						// The Contains check ensures the button is added only once, no matter how
						// many moves arrive.
						if (!m_MonthSelector.Controls.Contains(m_HelpMeButtonCtrl))
						{
							m_HelpMeButtonCtrl.Left = 2;
							// The button is 14 pixels high, so this leaves a 2-pixel margin at the
							// bottom; with Height 150, Top is 134.
							m_HelpMeButtonCtrl.Top = m_MonthSelector.Height - 16;
							m_MonthSelector.Controls.Add(m_HelpMeButtonCtrl);
							m_HelpMeButtonCtrl.BringToFront();
						}
						m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position);
						break;
					case WM_LBUTTONUP:
						m_HelpMeButtonCtrl.DoMouseClick(Cursor.Position);
						break;
					case WM_MOUSELEAVE:
						if (!m_HelpMeButtonCtrl.DoMouseMove(Cursor.Position))
						{
							m_MonthSelector.Controls.Remove(m_HelpMeButtonCtrl);
						}
						// This return skips base.WndProc for mouse-leave only; all other messages,
						// handled or not, still reach the base designer.
						return;
				}

			}
			catch {}//we don't want an error to make the designer die
			base.WndProc (ref m);
		}
		#endregion //WndProc

	}
}
