/*
 * A stretch of text between two Positions with End exclusive, supporting overlap tests,
 * subtraction, covering union and intersection against other intervals, plus deletion of
 * everything it spans. Positions compare and convert to integers, which Length subtracts.
 */
namespace ObriRex.ActionSet.RibbonUI.Helpers
{
	using System;

	/// <summary>
	/// Range in FormattedTextBox text
	/// </summary>
	[System.ComponentModel.DesignTimeVisible(false)]
	[System.ComponentModel.ToolboxItem(false)]
	internal class Interval : ITextSet, IHavingLength, IVisitable, IInterval
	{
		private Position m_begin;
		private Position m_end;

		/// <summary>
		/// Arguments given in reverse order are swapped, so new Interval(e, b) equals new
		/// Interval(b, e).
		/// </summary>
		public Interval(Position begin, Position end)
		{
			if (end < begin)
			{
				Position tmp = end;
				end = begin;
				begin = tmp;
			}

			m_begin = begin;
			m_end = end;
		}

		/// <summary>
		/// End is exclusive except when it lies on a paragraph endpoint, which then counts as
		/// inside, so a position at the end of a paragraph still belongs to it.
		/// </summary>
		public bool IsInside(Position pos) 
		{
			if (End.Where is ParagraphEndpoint)
				return pos >= Begin && End >= pos;

			return pos >= Begin && pos < End;
		}
		public bool IsInside(IPointable pos) 
		{
			if (End.Where is ParagraphEndpoint)
				return pos >= Begin && End >= pos;

			return pos >= Begin && pos < End;
		}



		//IVisitable
		public virtual object AcceptVisitor(FTBVisitor visitor)
		{
			return visitor.VisitInterval(this);
		}




		public void DeleteContent()
		{
			// next is taken before p's element deletes itself, so the walk steps on from a
			// position computed while that element was still in place.
			for (Position p = Begin, next; p < End; p = next) 
			{
				next = p.Next();
				p.Where.DeleteSelf();
			}
		}


		#region implementation of ArrayList-ish
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		public override bool Equals(object obj)
		{
			if (!(obj is Interval)) 
				return false;

			Interval inter = (Interval) obj;
			return Begin == inter.Begin && End == inter.End;
		}

		public bool Intersects(IInterval i)
		{
			return Begin < i.End && i.Begin < End;
		}
		public bool Contains(IInterval i)
		{
			return i.Begin >= Begin && End >= i.End;
		}
		public bool IsContainedBy(IInterval i)
		{
			return Begin >= i.Begin && i.End >= End;
		}

		/// <summary>
		/// Returns this minus i when the result is one stretch. With integer positions, [2,8) minus
		/// [0,5) gives [5,8) and minus [5,10) gives [2,5); [3,6), which would leave two pieces, or
		/// an empty or disjoint i gives an unchanged copy; an i covering all of this gives an empty
		/// interval at Begin.
		/// </summary>
		public Interval CutOff(IInterval i)
		{
			if (IsContainedBy(i))
				return new Interval(Begin, Begin);

			if (i.Begin == i.End || !Intersects(i) || (i.Begin > Begin && i.End < End))
				return (Interval) MemberwiseClone();
			if (i.Begin <= Begin && i.End < End) 
				return new Interval(i.End, End);
			if (i.End >= End && i.Begin > Begin)
				return new Interval(Begin, i.Begin);
			throw new System.Exception();
		}

		public Interval Wrapping(IInterval i)
		{
			if (IsEmpty)
				return new Interval(i.Begin, i.End);
			if (i.Begin == i.End)
				return (Interval) MemberwiseClone();
			return new Interval(Position.Min(Begin, i.Begin), Position.Max(End, i.End));
		}
		/// <summary>
		/// Touching intervals pass the test: [2,5) and [5,9) give the empty [5,5); an empty or
		/// disjoint input gives an empty interval at Begin.
		/// </summary>
		public Interval Intersect(IInterval i)
		{
			if (IsEmpty || i.Begin == i.End || Begin > i.End || i.Begin > End)
				return new Interval(Begin, Begin);

			return new Interval(Position.Max(Begin, i.Begin), Position.Min(End, i.End));
		}
		#endregion


		//properties

		public Position Begin
		{
			get { return m_begin; }
			set { m_begin = value; }
		}

		public Position End
		{
			get { return m_end; }
			set { m_end = value; }
		}

		public int Length
		{
			get 
			{
				return End.ToInteger()-Begin.ToInteger();
			}
		}

		public bool IsEmpty
		{
			get
			{
				return Begin == End;
			}
		}
	}

}
