/*
 * Contracts for a text model: parts with a length, visitable by FTBVisitor, held at an index
 * inside a TextContainer. Pointable parts add links to neighbouring parts, a deletion state and a
 * Uid.
 */
namespace ObriRex.ActionSet.RibbonUI.Helpers
{
    internal interface IHavingLength
    {
        int Length { get; }
    }

    internal interface IVisitable
    {
        object AcceptVisitor(FTBVisitor visitor);
    }

    internal interface IContainable : IHavingLength, IVisitable
    {
        TextContainer Parent { get;  }
        int SelfIndex { get; set;  }
        bool CanBeDeleted();
        void DeleteSelf();
        /// <summary>
        /// The new parent is passed in so the copy belongs to that container rather than the
        /// source's.
        /// </summary>
        IContainable Clone(TextContainer parent);          
    }

    /// <summary>
    /// Restating IHavingLength and IVisitable adds nothing, since IContainable already inherits
    /// both.
    /// </summary>
    internal interface IPointable : IContainable, IHavingLength, IVisitable
    {
        bool IsDeleted { get; }
        IPointable Successor { get; }
        bool HasNext { get; }
        IPointable GetNext();
        bool HasPrev { get; }
        IPointable GetPrev();
        int Uid { get; }

    }

    internal interface ITextSet
    {
        bool IsInside(Position pos);
    }

    internal enum EmbeddedEditBoxPosition
    {
        Fill,
        Top,
        Center,
        Bottom
    }
}
