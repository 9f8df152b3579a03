using System;
using System.Collections;

namespace ObriRex.EntrySet.Controls.Design
{
	#region ActionMenuGroup
	/// <summary>
	/// ActionMenuGroup
	/// </summary>
	[Serializable]
	internal class ActionMenuGroup
	{
		#region Fields
		/// <summary>
		/// Title
		/// </summary>
		public string Title;

		/// <summary>
		/// Expanded
		/// </summary>
		public bool Expanded;

		/// <summary>
		/// Items
		/// </summary>
		public ArrayList Items = new ArrayList();
		#endregion
	}
	#endregion

	#region ActionMenuItem
	/// <summary>
	/// ActionMenuItem
	/// </summary>
	[Serializable]
	internal class ActionMenuItem
	{
		#region Fields
		/// <summary>
		/// Text
		/// </summary>
		public string Text;

		/// <summary>
		/// ThemeType
		/// </summary>
		public string ThemeType = String.Empty;

		/// <summary>
		/// Selected
		/// </summary>
		public bool Selected;

		/// <summary>
		/// Group
		/// </summary>
		public ActionMenuGroup MenuGroup;

		/// <summary>
		/// Tag
		/// </summary>
		public object Tag;

        /// <summary>
        /// Event handler
        /// </summary>
        public EventHandler Handler;
		#endregion
	}
	#endregion
}
