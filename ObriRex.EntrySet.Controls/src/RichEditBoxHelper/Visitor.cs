/*
 * Base for walks over the text tree, with Visit dispatching through the object's AcceptVisitor.
 * Whole text, paragraphs and words default to visiting the interval from their Begin to their End,
 * and lines pass themselves as intervals. A subclass overriding VisitInterval therefore handles
 * all of them. The character, format data, paragraph endpoint and interval defaults throw
 * InvalidOperationException.
 */
using System;
using System.ComponentModel;

namespace ObriRex.EntrySet.Controls.RichEditBoxHelper 
{
	/// <summary>
	/// Base class for visitors over the text structure.
	/// </summary>
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	internal abstract class Visitor 
	{
		public object Visit(IVisitable obj) 
		{
			return obj.AcceptVisitor(this);
		}

		public virtual object VisitEntireText(EntireText obj) 
		{
			return VisitInterval(new Interval(obj.Begin, obj.End));
		}

		public virtual object VisitParagraph(Paragraph obj) 
		{
			return VisitInterval(new Interval(obj.Begin, obj.End));
		}

		public virtual object VisitParagraphEndpoint(ParagraphEndpoint obj) 
		{
			throw new InvalidOperationException();
		}

		public virtual object VisitWord(Word obj)
		{
			return VisitInterval(new Interval(obj.Begin, obj.End));
		}

		public virtual object VisitCharacter(Character obj) 
		{
			throw new InvalidOperationException();
		}

		public virtual object VisitFormatData(FormatData obj) 
		{
			throw new InvalidOperationException();
		}

		public virtual object VisitInterval(Interval obj) 
		{
			throw new InvalidOperationException();
		}

		public virtual object VisitLine(Line obj) 
		{
			return VisitInterval(obj);
		}

		public virtual object VisitLineCollection(LineCollection obj) 
		{
			return new InvalidOperationException();
		}
	}
}
