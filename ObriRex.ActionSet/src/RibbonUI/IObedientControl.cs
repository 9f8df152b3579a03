/*
 * Contract for controls that accept forwarded designer-mode switching, key down and key press
 * events, and focus gain and loss.
 */
using System.Windows.Forms;

namespace ObriRex.ActionSet.RibbonUI {
	public interface IObedientControl {
		void SwitchToDesignerMode();
		void HandleKeyDown(KeyEventArgs e);
		void HandleKeyPress(KeyPressEventArgs e);
		void HandleGotFocus();
		void HandleLostFocus();
	}
}
