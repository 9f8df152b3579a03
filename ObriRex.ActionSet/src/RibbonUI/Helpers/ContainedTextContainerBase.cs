/*
 * Provides the shared base for a text container that sits inside a parent container. It keeps the
 * parent, its index among the parent's children and a deletion flag, and it resolves deletion, the
 * end position and the whole-text object through the parent.
 */
using System;
namespace ObriRex.ActionSet.RibbonUI.Helpers
{
    internal abstract class ContainedTextContainerBase : TextContainer, IContainable, IHavingLength, IVisitable
    {
        TextContainer m_parent;

        public virtual bool CanBeDeleted() { return true; }

        int m_index;
        public int SelfIndex { get { return m_index; } set { m_index = value; } }
        bool m_beingDeleted;
        protected void StartDeletion() { m_beingDeleted = true; }
        public bool IsBeingDeleted { get { return m_beingDeleted; } }

        public abstract IContainable Clone(TextContainer parent);
        protected ContainedTextContainerBase(TextContainer parent) { m_parent = parent; m_beingDeleted = false; }
        /// <summary>
        /// The flag is set first, so IsBeingDeleted already reads true while the children are
        /// removed; the parent then removes this entry by SelfIndex.
        /// </summary>
        public virtual void DeleteSelf() { StartDeletion();
        DeleteChildren();
        Parent.DeleteChild(SelfIndex);  }

        public override EntireText GetEntireTextObject() { return Parent.GetEntireTextObject(); }
        /// <summary>
        /// End is the start of the next sibling: a Position on it when it is pointable, or its
        /// Begin when it is a container. The last child uses the parent's End instead, and any
        /// other sibling type throws.
        /// </summary>
        public override Position End { get { if (SelfIndex < Parent.Size - 1) { IContainable next = Parent[SelfIndex + 1]; if (next is IPointable) { return new Position((IPointable)next); } else if (next is TextContainer) { return ((TextContainer)next).Begin; } else { throw new Exception(); } } else { return Parent.End; } } }
        public TextContainer Parent { get { return m_parent; } }
    }
}
