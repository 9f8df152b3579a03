using System;
using System.Collections.Generic;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.Navigators.Items;

namespace ObriRex.ActionSet.Navigators.Collections
{
	/// <summary>
	/// A class that represent collection of items in NavigatorGroupSubitem collection.
	/// </summary>
	/// <seealso cref="NavigatorGroupBaseCollection"/>
    public class NavigatorGroupSubitemCollection : Collections.NavigatorGroupBaseCollection
	{

		/// <summary>
		/// Initializes a new instance of the <see cref="NavigatorGroupSubitemCollection"/> class.
		/// </summary>
		/// <param name="parent">The parent.</param>
		public NavigatorGroupSubitemCollection(Items.NavigatorGroupBase parent)
			: base(parent)
		{
		}

		/// <summary>
		/// Adds the specified item.
		/// </summary>
		/// <param name="s">The item.</param>
		/// <returns>The index of newly added item in the list.</returns>
		public override int Add(Items.NavigatorGroupBase s)
		{
			// Only subitems are accepted; any other group type throws before its parent is
			// changed.
			if (s is Items.NavigatorGroupSubitem == false)
				throw new ArgumentException("Given object is not NavigatorGroupSubitem.");

			// The parent is set before adding, so the item already knows its owner when the base
			// add runs.
			s.SetParent(m_Parent);

			return base.Add(s);
		}

		/// <summary>
		/// Inserts a new item to the given position.
		/// </summary>
		/// <param name="i">Index.</param>
		/// <param name="s">Item.</param>
		public override void Insert(int i, Items.NavigatorGroupBase s)
		{
			if (s is Items.NavigatorGroupSubitem == false)
				throw new ArgumentException("Given object is not NavigatorGroupSubitem.");

			// Same type check and parent assignment as Add, so both ways of inserting behave
			// alike.
			s.SetParent(m_Parent);

			base.Insert(i, s);
		}

		/// <summary>
		/// Returns NavigatorGroupSubitem at the given position.
		/// </summary>
		/// <value></value>
		public Items.NavigatorGroupSubitem this[int i]
		{
			// The cast throws if the list holds something other than a subitem.
			get { return (NavigatorGroupSubitem)List[i]; }
			// The setter skips the type check and parent assignment done by Add and Insert.
			set { List[i] = value; }
		}
	}
}
