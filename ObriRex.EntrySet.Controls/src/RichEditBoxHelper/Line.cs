/*
 * A span of RichEditBox text between two positions that joins the visitor pattern: AcceptVisitor
 * passes the line to the visitor's VisitLine and returns that result.
 */
namespace ObriRex.EntrySet.Controls.RichEditBoxHelper
{
	using System;
	using System.Collections;
	using System.Drawing;

	/// <summary>
	/// Line in RichEditBox text
	/// </summary>

	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.DesignTimeVisible(false)]
	internal class Line : Interval
	{
		public Line(Interval i) : base(i.Begin, i.End)
		{}
		public Line(Position begin, Position end) : base(begin, end)
		{}
		public override object AcceptVisitor(Visitor visitor)
		{
			return visitor.VisitLine(this);
		}
	}
}
