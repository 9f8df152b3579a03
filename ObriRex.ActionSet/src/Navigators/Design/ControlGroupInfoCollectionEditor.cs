/*
 * Design-time collection editor for navigator control groups whose Add action offers only one item
 * type, NavigatorControlGroup.
 */
using System;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;
using Microsoft.Win32;
using ObriRex.ActionSet.Navigators.Items;

namespace ObriRex.ActionSet.Navigators.Design
{
	internal class ControlGroupInfoCollectionEditor : System.ComponentModel.Design.CollectionEditor
	{
		public ControlGroupInfoCollectionEditor( Type type ) : base ( type )
		{
		}

		/// <summary>
		/// Returning a single-element array means the editor creates no other item type.
		/// </summary>
		protected override Type[] CreateNewItemTypes()
		{
			return new Type[] { typeof( NavigatorControlGroup ) };
		}
	}
}
