using System.Collections;

using System.ComponentModel;
using System;
using System.Diagnostics;

namespace ObriRex.EntrySet.Controls.RichEditBoxHelper
{

	/// <summary>
	/// some text containers can be logically a part of other text containers - derivied classes - like paragraph, table, text run
	/// different containers can modify this
	/// </summary>
	/// 
	[DesignTimeVisibleAttribute(false),
    ToolboxItemAttribute(false)]
  internal abstract class TextContainer : IInterval, ITextSet, IHavingLength, IVisitable
	{
		/// <summary>
		/// Each child keeps its list position in SelfIndex. Inserts and deletes renumber the
		/// shifted children to preserve that.
		/// </summary>
		private ArrayList m_children;

		private int m_lengthCache;
		private bool m_lengthCacheUpToDate;
		private int m_childrenChanging;
		/// <summary>
		/// Versions are shared along a path. A change under a contained node bumps the root, and
		/// each ancestor on the way down copies the root's value. Example: with the root at 5, a
		/// change in a word makes the root, paragraph and word all 6.
		/// </summary>
		private int m_versionIndex;

		private bool m_containsFormatDataCache;
		private int m_containsFormatDataCacheVersion;

		protected TextContainer()
		{
			m_children= new ArrayList();
			m_lengthCacheUpToDate= false;
			m_childrenChanging= 0;
			m_versionIndex= 0;
			// -1 differs from the initial version 0, so the first ContainsFormatData call always
			// computes.
			m_containsFormatDataCacheVersion= -1; // that is, not up to date
		}

		/// <summary>
		/// This always invalidates the length cache and the version, even inside
		/// Begin/EndChildrenChanges. The batching counter only matters to overrides that check
		/// ChildrenChanging.
		/// </summary>
		public virtual void ReportChildChange(bool indexesChanged)
		{
			m_lengthCacheUpToDate= false;
			if (this is IContainable) // that is, has a parent
			{
				((IContainable) this).Parent.ReportChildChange( false);
				m_versionIndex= ((IContainable) this).Parent.VersionIndex; // every change side-effects those objects, the versions are shared
			}
			else // root container does not need to notify any parents anyway, so we just change our version
			{
				m_versionIndex++;
			}
		}

		public void AddChild(IContainable child, int position)
		{
			Debug.Assert( GetEntireTextObject().Locked == false);
			// The subclass decides. A refused child throws before the list is touched.
			if ( this.CanAddChild( child, position) == false)
			{
				throw new InvalidOperationException();
			}
			m_children.Insert(position, child);
			// now reset the pointers [that were pushed to the right]
			for ( int i= position; i < this.Size; i++)
			{
				if ( i!=this[i].SelfIndex)
				{
					this[i].SelfIndex= i;
				}
			}
			ReportChildChange( true);
		}

		public void AddChildAtEnd(IContainable child)
		{
			Debug.Assert( GetEntireTextObject().Locked == false);
			if ( this.CanAddChild( child, m_children.Count) == false)
			{
				throw new InvalidOperationException();
			}
			int position= m_children.Count;
			m_children.Insert(position, child); // Arraylist.Count==Arraylist.Capacity means autoresize - should be fast
			child.SelfIndex= position; // No need to look through all the shit. it's at the end.
			ReportChildChange( true);
		}

		public void DeleteChild(int index)
		{
			Debug.Assert( GetEntireTextObject().Locked == false);
			if ( this.CanDeleteChild( index) == false)
			{
				throw new InvalidOperationException();
			}
			m_children.RemoveAt(index);
			// now reset the pointers [that were pulled to the left]
			for ( int i= index; i < this.Size; i++)
			{
				if ( i!=this[i].SelfIndex)
				{
					this[i].SelfIndex= i;
				}
			}
			ReportChildChange( true);
		}

		protected virtual void DeleteChildren()
		{
			// Deleting from the end means no removal shifts a child that is still to be visited.
			for ( int i= this.Size-1; i >= 0; i--)
			{
				this[ i].DeleteSelf();
			}
		}

		public virtual bool IsInside(Position pos )
		{
			// Half-open: Begin is inside, and End belongs to whatever follows.
			return pos >= Begin && pos < End;
		}

		/// <summary>
		/// Calls nest, and only the outermost EndChildrenChanges reports, once, with indexesChanged
		/// true. Each Begin needs exactly one End, as the assert in ChildrenChanging expects.
		/// </summary>
		public void BeginChildrenChanges()
		{
			Debug.Assert( GetEntireTextObject().Locked == false);
			m_childrenChanging++;
		}

		public void EndChildrenChanges()
		{
			m_childrenChanging--;
			if (m_childrenChanging == 0)
			{
				ReportChildChange( true);
			}
		}

		/// <summary>
		/// Cached per VersionIndex, so it is recomputed only after a change reported through this
		/// node.
		/// </summary>
		public bool ContainsFormatData()
		{
			if (m_containsFormatDataCacheVersion == VersionIndex)
			{
				return m_containsFormatDataCache;
			}

			bool containsFormatData= false;
			// A nested container counts when any descendant is FormatData, and the scan stops at
			// the first hit.
			for (int i = 0; i < Size; i++)
			{
				if ( this[i] is TextContainer)
				{
					if (((TextContainer)(this[i])).ContainsFormatData() == false) 
						continue;

					containsFormatData= true;
					break;
				}
				else if ( this[i] is FormatData)
				{
					containsFormatData= true;
					break;
				}
			}

			/* Update the cache */
			m_containsFormatDataCache= containsFormatData;
			m_containsFormatDataCacheVersion= VersionIndex;

			return containsFormatData;
		}

    public abstract bool CanDeleteChild(int index);
    public abstract bool CanAddChild(IContainable child, int position);
    public abstract EntireText GetEntireTextObject();
		public abstract object AcceptVisitor(Visitor visitor);
    public abstract Position Begin { get; }
    public abstract Position End { get; }

		public bool ChildrenChanging
		{ get { Debug.Assert( m_childrenChanging >= 0);	return m_childrenChanging > 0; } }
		  
			// caution - this can be non-constant-time.
		public virtual IContainable this[int i] 
		{ get { return ((IContainable) m_children[i]); } }
		public virtual int Size { get { return m_children.Count; } }
		
		public virtual IPointable BeginObj { get { return Begin.Where; } }
		public virtual IPointable EndObj { get { return End.Where; } }

		public int Length
		{			
			get 
			{
				// Valid until the next ReportChildChange on this node, which descendants trigger
				// on every change.
				if (m_lengthCacheUpToDate)
				{
					return m_lengthCache;
				}
				int length = 0;
				for ( int i= 0; i < Size; i++)
				{
					length += this[i].Length;
				}
				m_lengthCache= length;
				m_lengthCacheUpToDate= true;
				return length;
			}
		}

		public int VersionIndex { get { return m_versionIndex; } }
	}
}
