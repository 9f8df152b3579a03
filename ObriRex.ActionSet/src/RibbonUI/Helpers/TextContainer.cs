/*
 * Base of the tree's inner nodes: an ordered child list whose members hold their own index, a
 * cached total length and a version number that invalidates caches. Each add or delete reports a
 * change that climbs to the root. Begin and EndChildrenChanges nest as a counter, and reaching
 * zero reports one change.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace ObriRex.ActionSet.RibbonUI.Helpers 
{
	/// <summary>
	/// Base class for text elements that hold child elements.
	/// </summary>
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	internal abstract class TextContainer : IInterval, ITextSet, IHavingLength, IVisitable
	{
		ArrayList m_children;
		
		int m_lengthCache;
		bool m_lengthCacheUpToDate;

		int m_childrenChanging;

		int m_versionIndex;
		bool m_containsFormatDataCache;
		int m_containsFormatDataCacheVersion;
		
		protected TextContainer()
		{
			m_children = new ArrayList();
			m_lengthCacheUpToDate = false;
			m_childrenChanging = 0;
			m_versionIndex = 0;
			m_containsFormatDataCacheVersion = -1;
		}

		/// <summary>
		/// Clears the length cache, then has the parent report first, so the call climbs to the
		/// root, which increments its version; on the way back each container copies its parent's
		/// new version, so every node on the path ends with the root's value.
		/// </summary>
		public virtual void ReportChildChange(bool indexesChanged) 
		{
			m_lengthCacheUpToDate = false;

			if ((this) is IContainable) 
			{
				((IContainable)(this)).Parent.ReportChildChange(false);
				m_versionIndex = ((IContainable)(this)).Parent.VersionIndex;
			}
			else 
			{
				m_versionIndex ++;
			}
		}

		public void AddChild(IContainable child, int position) 
		{
			if (!CanAddChild(child, position))
				throw new InvalidOperationException();
			
			m_children.Insert(position, child);

			// Children from position onward shifted by one and are renumbered.
			for (int i = position; i < Size; i ++)
				if (this[i].SelfIndex != i) 
					this[i].SelfIndex = i;

			ReportChildChange(true);
		}
		
		public void AddChildAtEnd(IContainable child) 
		{
			if (!CanAddChild(child, m_children.Count))
				throw new InvalidOperationException();

			int insertEnd = m_children.Count;
			m_children.Insert(insertEnd, child);
			// Appending shifts nothing, so only the new child needs its index.
			child.SelfIndex = insertEnd;
			ReportChildChange(true);
		}

		public void DeleteChild(int index) 
		{
			if (CanDeleteChild(index)) 
			{
				m_children.RemoveAt(index);

				// Children after the removed one shifted down and are renumbered.
				for (int i = index; i < Size; i ++)
					if (this[i].SelfIndex != i) 
						this[i].SelfIndex = i;

				ReportChildChange(true);
			}
			else 
			{
				throw new InvalidOperationException();
			}
		}

		protected virtual void DeleteChildren() {
			for (int i = Size - 1; i >= 0; i --)
				this[i].DeleteSelf();
		}

		public virtual bool IsInside(Position pos) 
		{
			return (pos >= Begin) && (pos < End);
		}

		public void BeginChildrenChanges() 
		{
			m_childrenChanging ++;
		}

		public void EndChildrenChanges() 
		{
			m_childrenChanging --;
			if (m_childrenChanging == 0) {
				ReportChildChange(true);
			}
		}

		/// <summary>
		/// Cached against VersionIndex, so any change below this node forces a rescan; the scan
		/// stops at the first FormatData found directly or inside a nested container.
		/// </summary>
		public bool ContainsFormatData()
		{
			if (m_containsFormatDataCacheVersion == VersionIndex) {
				return m_containsFormatDataCache;
			}
			else {
				bool ret = false;
				for (int i = 0; i < Size; i ++) {
					if (this[i] is TextContainer) {
						if (((TextContainer)(this[i])).ContainsFormatData()) {
							ret = true;
							break;
						}
					}
					else if (this[i] is FormatData) {
						ret = true;
						break;
					}
				}
				m_containsFormatDataCache = ret;
				m_containsFormatDataCacheVersion = VersionIndex;
				return ret;
			}
		}

		// Properties...
		public bool ChildrenChanging 
		{
			get 
			{
				return (m_childrenChanging > 0);
			}
		}

		public virtual IContainable this[int i] 
		{
			get 
			{
				return (IContainable)m_children[i];
			}
		}

		public virtual Int32 Size 
		{
			get 
			{
				return m_children.Count;
			}
		}

		public virtual IPointable BeginObj 
		{
			get 
			{
				return Begin.Where;
			}
		}

		public virtual IPointable EndObj 
		{
			get 
			{
				return End.Where;
			}
		}

		/// <summary>
		/// Sum of child lengths, cached until ReportChildChange clears it.
		/// </summary>
		public Int32 Length 
		{
			get 
			{
				if (m_lengthCacheUpToDate) 
				{
					return m_lengthCache;
				}
				else 
				{
					int newLen = 0;
					int counter;
					for (counter = 0; counter < Size; counter ++) {
						newLen += this[counter].Length;
					}

					m_lengthCache = newLen;
					m_lengthCacheUpToDate = true;

					return newLen;
				}
			}
		}

		public int VersionIndex 
		{
			get 
			{
				return m_versionIndex;
			}
		}

		#region Abstract Methods
		public abstract bool CanDeleteChild(int index);
		public abstract bool CanAddChild(IContainable child, int position);		
		public abstract EntireText GetEntireTextObject();
		public abstract object AcceptVisitor(FTBVisitor visitor);
		public abstract Position Begin
		{
			get;
		}
		public abstract Position End
		{
			get;
		}
		#endregion


	}
}
