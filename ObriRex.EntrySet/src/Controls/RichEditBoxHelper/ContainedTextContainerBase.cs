/*
 * Base for text containers that sit inside a parent TextContainer. It keeps the parent, its own
 * index among the parent's children and a deletion flag. Deletion runs in a fixed order: set the
 * flag, delete all children, then have the parent remove this child by index. End is not stored;
 * it is the start of the next sibling, or the parent's End for the last child.
 */
using System.Diagnostics;
using System.ComponentModel;
using System;

namespace ObriRex.EntrySet.Controls.RichEditBoxHelper
{
	/// <summary>
	/// all the abstract non-interfaces, operating on the object model are here
	/// </summary>
	/// 

	[DesignTimeVisibleAttribute(false),
    ToolboxItemAttribute(false)]
  internal abstract class ContainedTextContainerBase : TextContainer, IContainable, IHavingLength, IVisitable
	{
		private TextContainer  m_parent;
		/// <summary>
		/// Position among the parent's children; the parent's AddChild and DeleteChild rewrite it
		/// whenever siblings shift.
		/// </summary>
		private int m_index;
		private bool m_beingDeleted;

    public abstract IContainable Clone(TextContainer parent);
		protected ContainedTextContainerBase( TextContainer parent)
		{
			m_parent= parent;
			m_beingDeleted= false;
		}

		protected void StartDeletion()
		{
			m_beingDeleted= true;
		}

		public virtual void DeleteSelf()
		{
			StartDeletion();				
			DeleteChildren();
			this.Parent.DeleteChild( this.SelfIndex);
		}

    public override Position End
    {
      get
      {
        // Example: at index 1 of a parent with 3 children, End is where child 2 begins; at index 2
        // the test fails and the parent's End is used.
        if (SelfIndex < Parent.Size - 1)
        {
          IContainable containable = Parent[SelfIndex + 1];
          if (containable is IPointable)
            return new Position((IPointable)containable);
          if (containable is TextContainer)
            return ((TextContainer)containable).Begin;
          Debug.Assert(false);
          throw new Exception();
        }
        else
          return Parent.End;
      }
    }

    public TextContainer Parent { get { return m_parent; } }
    public int SelfIndex { get { return m_index; } set { m_index= value; } }

    public override EntireText GetEntireTextObject() { return Parent.GetEntireTextObject(); }
    public bool IsBeingDeleted { get { return m_beingDeleted; } }
    public virtual bool CanBeDeleted() { return true; }
  }
}
