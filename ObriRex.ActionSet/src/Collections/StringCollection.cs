using System.Collections;
using System.Drawing.Design;
using System.Windows.Forms;

namespace ObriRex.ActionSet.Collections
{
	/// <summary>
	/// Collection of strings
	/// </summary>
	public class StringCollection : CollectionBase
	{
		/// <summary>
		/// Add
		/// </summary>
		/// <param name="s"></param>
		/// <returns></returns>
		public int Add(string s)
		{
			// Returns the index at which the string was stored.
			return  List.Add(s);
		}
		/// <summary>
		/// Insert
		/// </summary>
		/// <param name="i"></param>
		/// <param name="s"></param>
		public void Insert(int i, string s)
		{
			List.Insert(i, s);
		}
		/// <summary>
		/// Remove
		/// </summary>
		/// <param name="s"></param>
		public void Remove(string s)
		{
			List.Remove(s);
		}

		/// <summary>
		/// ToArray
		/// </summary>
		/// <returns></returns>
		public object[] ToArray()
		{
			// Copies the items into a new array; changing the array does not alter the collection.
			object[] items = new object[Count];
			for (int i = 0; i < List.Count; i++)
				items[i] = List[i];
			return items;
		}

		/// <summary>
		/// this[int i]
		/// </summary>
		public string this[int i] 
		{
			get 
			{
				return (string) List[i];
			}
			set 
			{
				List[i] = value;
			}
		}
	}
}
