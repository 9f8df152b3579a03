using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace ObriRex.ActionSet.RibbonUI.Design
{
	/// <summary>
	/// Turns the mouse messages a designer receives for its control (and for the child windows
	/// it hooks) into calls of the designer's OnMouseDown, OnMouseUp and OnMouseMove, with the
	/// handle of the window the message was sent to. A call returning true handles the message.
	/// </summary>
	internal static class DesignerMouseDispatcher
	{
		private const int WM_MOUSEMOVE = 0x0200;
		private const int WM_LBUTTONDOWN = 0x0201;
		private const int WM_LBUTTONUP = 0x0202;
		private const int WM_RBUTTONDOWN = 0x0204;
		private const int WM_RBUTTONUP = 0x0205;

		internal delegate bool MouseHandler(IntPtr senderHandle, MouseEventArgs e);

		/// <summary>
		/// True when the message was a mouse message that one of the handlers handled.
		/// </summary>
		internal static bool Dispatch(ref Message m, MouseHandler down, MouseHandler up, MouseHandler move)
		{
			MouseHandler handler;
			MouseButtons button = MouseButtons.None;
			switch (m.Msg)
			{
				case WM_MOUSEMOVE:
					handler = move;
					button = Control.MouseButtons;
					break;
				case WM_LBUTTONDOWN:
					handler = down;
					button = MouseButtons.Left;
					break;
				case WM_RBUTTONDOWN:
					handler = down;
					button = MouseButtons.Right;
					break;
				case WM_LBUTTONUP:
					handler = up;
					button = MouseButtons.Left;
					break;
				case WM_RBUTTONUP:
					handler = up;
					button = MouseButtons.Right;
					break;
				default:
					return false;
			}
			int lParam = m.LParam.ToInt32();
			Point p = new Point((short)(lParam & 0xFFFF), (short)((lParam >> 16) & 0xFFFF));
			return handler(m.HWnd, new MouseEventArgs(button, 1, p.X, p.Y, 0));
		}
	}

	/// <summary>
	/// A control designer that is told of the mouse moving and being pressed over its control.
	/// </summary>
	internal class ControlDesignerWithEvents : ControlDesigner
	{
		protected override void WndProc(ref Message m)
		{
			if (DesignerMouseDispatcher.Dispatch(ref m, OnMouseDown, OnMouseUp, OnMouseMove))
				return;
			base.WndProc(ref m);
		}

		protected virtual bool OnMouseDown(IntPtr senderHandle, MouseEventArgs e)
		{
			return false;
		}

		protected virtual bool OnMouseUp(IntPtr senderHandle, MouseEventArgs e)
		{
			return false;
		}

		protected virtual bool OnMouseMove(IntPtr senderHandle, MouseEventArgs e)
		{
			return false;
		}
	}

	/// <summary>
	/// A parent control designer that is told of the mouse moving and being pressed over its
	/// control.
	/// </summary>
	internal class ParentControlDesignerWithEvents : ParentControlDesigner
	{
		protected override void WndProc(ref Message m)
		{
			if (DesignerMouseDispatcher.Dispatch(ref m, OnMouseDown, OnMouseUp, OnMouseMove))
				return;
			base.WndProc(ref m);
		}

		protected virtual bool OnMouseDown(IntPtr senderHandle, MouseEventArgs e)
		{
			return false;
		}

		protected virtual bool OnMouseUp(IntPtr senderHandle, MouseEventArgs e)
		{
			return false;
		}

		protected virtual bool OnMouseMove(IntPtr senderHandle, MouseEventArgs e)
		{
			return false;
		}
	}
}
