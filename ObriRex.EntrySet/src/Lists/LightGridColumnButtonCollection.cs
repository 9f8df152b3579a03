/*
 * Holds the buttons of one LightGridColumn in a CollectionBase list. Each added button gets that
 * column as its Parent, and the column is asked to repaint after each change. The parent is set by
 * the constructor or the Parent property. The adding, removing and clearing methods call
 * Parent.Invalidate, so they need the parent set first.
 */
#region [ == Using == ]
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;

using ObriRex.EntrySet.Lists;
using ObriRex.EntrySet.Lists.LightGridInternal;
#endregion

namespace ObriRex.EntrySet.Lists
{
  #region [ == LightGridColumnButtonCollection == ]
  [Serializable]
  public class LightGridColumnButtonCollection : CollectionBase
  {
		#region [ == Constructors == ]
    public LightGridColumnButtonCollection()
    { }

    public LightGridColumnButtonCollection(LightGridColumn parent)
    {
			this.Parent = parent;
    }
		#endregion

		#region [ == Properties == ]
		private LightGridColumn m_Parent;
		
		[Description("Parent")]
		[Browsable (false)]
    public LightGridColumn Parent
		{
			get
			{
				return (m_Parent);
			}
			set
			{
				m_Parent = value;
			}
		}
		
		/// <summary>
		/// The indexer is read-only; the 'as' cast yields null for an element that is not a
		/// LightGridColumnButton.
		/// </summary>
		public LightGridColumnButton this [int index]
	  {
			get
			{
				return (this.List[index] as LightGridColumnButton);
			}
		}
		#endregion

		#region [ == Functions == ]
		public override string ToString()
		{
			return string.Empty;
		}

		public void Add(LightGridColumnButton lightGridColumnButton)
		{
			// A null button is ignored, and no repaint happens.
			if (lightGridColumnButton == null) 
				return;

			lightGridColumnButton.Parent = this.Parent;
			this.List.Add(lightGridColumnButton);
			Parent.Invalidate();

			return;
		}
		
		public void AddRange(ObriRex.EntrySet.Lists.LightGridColumnButton[] lightGridColumnButtons)
		{
			// Each button goes through Add, which also sets its parent and repaints, and one more
			// repaint follows the loop.
			for (int i= 0; i < lightGridColumnButtons.Length; i++)
			{
				LightGridColumnButton btn = (LightGridColumnButton) lightGridColumnButtons[i];
				btn.Parent = this.Parent;
				this.Add(btn);
			}
			Parent.Invalidate();
		}

		public void Remove(int index)
		{
			// Out-of-range indexes are ignored without an exception.
			if ((index >= this.Count) || (index < 0))
				return;

			this.List.RemoveAt(index);
			Parent.Invalidate();
			return;
		}

		public void Remove(LightGridColumnButton lightGridColumnButton)
		{
			if (lightGridColumnButton == null) return;
			int index = 0;
			// Buttons not in the list are ignored.
			if (this.Contains(lightGridColumnButton)) 
				index = this.IndexOf(lightGridColumnButton);
			else
				return;

			this.List.RemoveAt(index);
			Parent.Invalidate();
			return;
		}

		public void RemoveAt(int index)
		{
			if (index > -1 && index < this.List.Count)
			{
				// Removal goes through the button, so where one button appears twice, its first
				// occurrence is removed.
				this.Remove((LightGridColumnButton) this.List[index]);
			}
		}

		public void Clear()
		{
			this.List.Clear();
			Parent.Invalidate();
			return;
		}

		public int IndexOf(LightGridColumnButton lightGridColumnButton)
		{
			return this.List.IndexOf(lightGridColumnButton);
		}

		public bool Contains (LightGridColumnButton value)
		{
			return (this.List.Contains (value));
		}
		#endregion
	}
	#endregion
}
