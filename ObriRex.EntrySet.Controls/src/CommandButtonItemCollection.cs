/*
 * A list of command items that refuses to hold the same item twice, built on CollectionBase so
 * that typed wrappers sit over its inner list. Add and Insert check for an existing entry first;
 * both AddRange overloads and the copying constructors route through Add, so they also skip
 * repeats. Null is rejected by the base validation hook when an item is stored.
 */
using System;
using System.Collections;
using System.Security;
using ObriRex.EntrySet;

namespace ObriRex.EntrySet.Controls
{
	[Serializable()]
	public class CommandButtonItemCollection : CollectionBase
	{
		private CommandButtonItem m_oNull = null;
		
		public CommandButtonItemCollection() { }


		public CommandButtonItemCollection(CommandButtonItemCollection oButtonItemCollection): this()
		{
			AddRange(oButtonItemCollection);
		}

		public CommandButtonItemCollection(CommandButtonItem[] aButtonItems): this()
		{
			AddRange(aButtonItems);
		}

		internal CommandButtonItem Null { get { return m_oNull; } }


		/// <summary>
		/// Gets or sets a CommandButtonItem at the specified index.
		/// </summary>
		public CommandButtonItem this[int index] 
		{
			get {  return(CommandButtonItem)(List[index]);  }
			set { List[index] = value; }
		}

		/// <summary>
		/// If the item is already present, returns its current index and changes nothing; for
		/// example, adding the same instance twice returns 0 both times and Count stays 1.
		/// </summary>
		public int Add(CommandButtonItem value)
		{
			if( List.Contains(value) )
				return List.IndexOf(value);

			int nReturn = List.Add( value );

			return nReturn;
		}

		/// <summary>
		/// A null array throws on value.Length before anything is added; entries before a rejected
		/// one stay added.
		/// </summary>
		public void AddRange(CommandButtonItem[] value)
		{
			for (int i=0; i<value.Length; i++)
			{
				Add(value[i]);
			}
		}

		public void AddRange(CommandButtonItemCollection value)
		{
			foreach(CommandButtonItem item in value)
			{
				Add(item);
			}
		}

		public bool Contains(CommandButtonItem value)
		{
			return List.Contains(value);
		}

		public void CopyTo(CommandButtonItem[] array, int index)
		{
			List.CopyTo(array, index);
		}

		public int IndexOf(CommandButtonItem value)
		{
			return List.IndexOf(value);
		}

		/// <summary>
		/// Unlike Add, a duplicate is dropped silently, so the caller cannot tell whether the
		/// insert happened.
		/// </summary>
		public void Insert(int index, CommandButtonItem value)
		{
			if( List.Contains( value ) )
				return;
			
			List.Insert( index, value );
		}

		public void Remove(CommandButtonItem value)
		{
			List.Remove(value);
		}

		public void RemoveAt(int nIndex) { List.RemoveAt(nIndex); }

		public void Clear() { List.Clear(); }

		/// <summary>
		/// The result is a new array, so resizing or reassigning its slots does not touch the
		/// collection, but the item objects are shared.
		/// </summary>
		public CommandButtonItem[] ToESButtonCommandArray()
		{	
			CommandButtonItem[] oButtonCommandArray = new CommandButtonItem[List.Count];		
			List.CopyTo(oButtonCommandArray, 0);
			return oButtonCommandArray;
		}
	
		protected override void OnSet(int index, object oldValue, object newValue)
		{
			base.OnSet (index, oldValue, newValue);
		}

		protected override void OnInsert(int index, object value)
		{
			base.OnInsert (index, value);
		}

		protected override void OnClear()
		{
			base.OnClear ();
		}

		protected override void OnRemove(int index, object value)
		{
			base.OnRemove (index, value);
		}

		/// <summary>
		/// The base check throws ArgumentNullException for null, so Add(null) fails here after the
		/// Contains test has already passed.
		/// </summary>
		protected override void OnValidate(object value)
		{
			base.OnValidate (value);
		}
	}
}
