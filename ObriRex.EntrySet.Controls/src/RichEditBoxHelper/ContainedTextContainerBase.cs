/*
 * Base for text containers nested in another container. It stores the parent, this container's
 * index in that parent and a deletion flag, and on deletion removes its children before removing
 * itself from the parent. Its End is where the next sibling begins, or the parent's end when this
 * container is the last child.
 */
using System;

namespace ObriRex.EntrySet.Controls.RichEditBoxHelper
{
	/// <summary>
	/// Summary description for ContainedTextContainerBase.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.DesignTimeVisible(false)]
	internal abstract class ContainedTextContainerBase : TextContainer, IContainable, IHavingLength, IVisitable
	{
		private TextContainer m_parent;
		private int m_index;
		private bool m_beingDeleted;

		public abstract IContainable Clone(TextContainer parent);

		protected ContainedTextContainerBase(TextContainer parent)
		{
			m_parent=parent;
			m_beingDeleted=false;
		}

		protected void StartDeletion() 
		{
			m_beingDeleted=true;
		}

		public virtual void DeleteSelf()
		{
			// The flag is raised before the children go, so children that check IsBeingDeleted, as
			// ParagraphEndpoint does, only mark themselves deleted instead of merging paragraphs.
			StartDeletion();
			DeleteChildren();
			Parent.DeleteChild(SelfIndex);
		}

		public override EntireText GetEntireTextObject()
		{
			return Parent.GetEntireTextObject();
		}

		public virtual bool CanBeDeleted()
		{
			return true;
		}

		public override Position End
		{
			get 
			{
				if (SelfIndex<Parent.Size-1) 
				{
					IContainable msNext=Parent[SelfIndex+1];
					if (msNext is IPointable) 
					{
						return new Position((IPointable)msNext);
					} 
					else if (msNext is TextContainer) 
					{
						return ((TextContainer)msNext).Begin;
					} 
					else 
					{
						throw new Exception();
					}
				} 
				else 
				{
					return Parent.End;
				}
			}
		}

		public TextContainer Parent
		{
			get
			{
				return m_parent;
			}
		}

		public int SelfIndex
		{
			get 
			{
				return m_index;
			}
			set 
			{
				m_index=value;
			}
		}

		public bool IsBeingDeleted
		{
			get
			{
				return m_beingDeleted;
			}
		}
	}
}
