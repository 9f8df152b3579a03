/*
 * Ordered list of display lines with a binary search for the line holding a position; for each
 * added line it also stores the index of the line's end within its paragraph.
 */
using System.Collections;

namespace ObriRex.EntrySet.Controls.RichEditBoxHelper
{
	/// <summary>
	/// Summary description for LineCollection.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.DesignTimeVisible(false)]
	internal class LineCollection : CollectionBase, IVisitable
	{
		/// <summary>
		/// Filled only by Add(Line), one entry per line in the order added.
		/// </summary>
		private ArrayList lastItemIndexes;

		public LineCollection() 
		{
			lastItemIndexes=new ArrayList();
		}

		public new Line this[int i] 
		{
			get 
			{
				return (Line)List[i];
			}
			set 
			{
				List[i]=value;
			}
		}

		public int Add(Line obj) 
		{
			lastItemIndexes.Add(obj.End.GetIndexInParagraph());
			return List.Add(obj);
		}

		public int GetLastItemIndex(int i)
		{
			return (int)lastItemIndexes[i];
		}

		public void Add(LineCollection col) 
		{
			for (int i=0;i<col.Count;i++) 
			{
				Add(col[i]);
			}
		}

		public object AcceptVisitor(Visitor visitor)
		{
			return visitor.VisitLineCollection(this);
		}

		/// <summary>
		/// Binary search that takes the lines to be in text order; returns -1 when no line contains
		/// pos, including for an empty collection.
		/// </summary>
		public int GetContainingLineIndex(Position pos)
		{
			int a=0;
			int b=this.Count-1;
			while (a<b) 
			{
				int mid=(a+b)/2;
				if (this[mid].IsInside(pos))
					return mid;
				if (pos<this[mid].Begin)
					b=mid-1;
				else
					a=mid+1;
			}
			if (a<this.Count && this[a].IsInside(pos))
				return a;
			return -1;
		}

		public Line GetContainingLine(Position pos)
		{
			int ind=GetContainingLineIndex(pos);
			if (ind>=0)
				return this[ind];
			return null;
		}

		public LineCollection GetCollectionSubrange(int firstLine, int count)
		{
			LineCollection result=new LineCollection();
			// Copies count lines from firstLine; the range must lie inside the collection.
			for (int i=firstLine;i<firstLine+count;i++)
				result.Add(this[i]);
			return result;
		}
	}
}
