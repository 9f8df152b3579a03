using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Controls
	{
	/// <summary>
	/// Represents a  component that presents a ScreenTip.
	/// </summary>
	[Serializable]
	[LicenseProvider(typeof(LicenseKit.EncryptedLicenseProvider))]
	[System.ComponentModel.ToolboxItem(true)]
	[ToolboxBitmapAttribute(typeof(RichListBox), "EntrySet_Controls.bmp")]
	public class ScreenTipControl : System.ComponentModel.Component
		{
		private ScreenTip m_ScreenTip;
		private ScreenTipCtrlImpl m_Control;

		/// <summary>
		/// Initializes a new instance of the ScreenTipControl class.
		/// </summary>
		public ScreenTipControl()
			{
			// A fresh tip is always created so ScreenTip is never null by default; the second
			// constructor replaces it.
			m_ScreenTip = new ScreenTip();
			m_Control = new ScreenTipCtrlImpl();
			}

		/// <summary>
		/// Initializes a new instance of the ScreenTipControl class.
		/// </summary>
		/// <param name="screenTip"></param>
		public ScreenTipControl(ScreenTip screenTip) : this()
			{
			m_ScreenTip = screenTip;
			}

		/// <summary>
		/// Shows up the screen tip.
		/// </summary>
		/// <param name="animate">Declare if the window should be animated</param>
		/// <param name="delay">Delay before hiding in microseconds.</param>
		public void ShowUp(bool animate, int delay)
			{
			// The delay is passed through unchanged; its unit is whatever the implementation uses.
			m_Control.ShowUp(m_ScreenTip, animate, delay);
			}

		/// <summary>
		/// Shows up the screen tip.
		/// </summary>
		/// <param name="parent">Declare the parent related to which the screen tip will be moved while
		/// its parent is moved or parent form is deactivated.</param>
		/// <param name="animate">Declare if the window should be animated</param>
		/// <param name="delay">Delay before hiding in microseconds.</param>
		public void ShowUp(System.Windows.Forms.Control parent, bool animate, int delay)
			{
			// The parent lets the tip follow that control and hide when its form is deactivated.
			m_Control.ShowUp(m_ScreenTip, parent, animate, delay);
			}

		/// <summary>
		/// Hides the screen tip.
		/// </summary>
		public void Hide()
			{
			m_Control.HideUp();
			}

		/// <summary>
		/// Gets or sets the screen tip.
		/// </summary>
		[Category("Appearance")]
		[Description("Gets or sets the screen tip.")]
		public ScreenTip ScreenTip
			{
			get
				{		
				return m_ScreenTip;	
				}
			set	
				{
				// No null check; a null tip is passed to the implementation on the next ShowUp.
				m_ScreenTip = value;		
				}
			}
		}
	}
