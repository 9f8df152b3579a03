namespace ObriRex.ActionSet.Navigators.Design
{
	/// <summary>
	/// Win32 message codes the design-time helpers compare Message.Msg with.
	/// </summary>
	internal class Win32Helper
	{
		internal enum WindowsMessages
		{
			WM_MOUSEMOVE = 0x0200,
			WM_LBUTTONDOWN = 0x0201,
		}
	}
}
