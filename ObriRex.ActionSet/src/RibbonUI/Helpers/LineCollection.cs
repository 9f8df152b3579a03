namespace ObriRex.ActionSet.RibbonUI.Helpers
{
	/// <summary>
	/// A special class meant to act as a specialized collection of Line objects,
	/// primarily optimized for fast access.
	/// </summary>
	internal class LineCollection : System.Collections.CollectionBase, IVisitable
	{	System.Collections.ArrayList lastItemIndexes;

		public LineCollection()
		{	lastItemIndexes=new System.Collections.ArrayList();
		}

		#region IVisitable Members
		public object AcceptVisitor(FTBVisitor visitor)
		{	return visitor.VisitLineCollection(this);
		}

		#endregion

		public Line this[int i]
		{
			get {return (Line)List[i];}
			set {List[i]=value;}
		}

		public int Add(Line obj)
		{	// Keep the index of the last item
			// The end index inside its paragraph is recorded in step with the list, so
			// GetLastItemIndex(i) matches this[i] only if lines are added through Add.
			lastItemIndexes.Add(obj.End.GetIndexInParagraph());
			return List.Add(obj);
		}

		public int GetLastItemIndex(int i)
		{	return (int)lastItemIndexes[i];
		}

		public void Add(LineCollection col)
		{	for (int i=0; i<col.Count; i++)
				Add(col[i]);
		}

		/// <summary>
		/// Returns the index of the line containing the text position.
		/// </summary>
		/// <param name="pos"></param>
		/// <returns></returns>
		public int GetContainingLineIndex (Position pos)
		{
			int lower=0;
			int upper=this.Count-1;

			while (lower<upper)
			{	int i=lower+((upper-lower)>>1);
				if (this[i].IsInside(pos))
					return i;
				if (pos<this[i].Begin)
					upper=i-1;
				else
					lower=i+1;
			}

			if (lower<this.Count && this[lower].IsInside(pos))
				return lower;

			return -1;
		}

		/// <summary>
		/// Returns the line containing the given position.
		/// </summary>
		/// <param name="pos"></param>
		/// <returns></returns>
		public Line GetContainingLine(Position pos)
		{	int i=GetContainingLineIndex(pos);
			if (i>=0)
				return this[i];
			return null;
		}

		/// <summary>
		/// A method to get a subrange of lines as a new collection.
		/// </summary>
		/// <param name="firstLine"></param>
		/// <param name="count"></param>
		/// <returns></returns>
		public LineCollection GetCollectionSubrange(int firstLine, int count)
		{
			LineCollection ret = new LineCollection();
			// No bounds check: firstLine plus count must not exceed Count.
			for (int i=firstLine; i<firstLine+count; i++)
			{
				ret.Add(this[i]);
			}
			return ret;
		}
	}
}
