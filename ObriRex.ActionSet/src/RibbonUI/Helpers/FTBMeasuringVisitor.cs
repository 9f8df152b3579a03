using System;
using ObriRex.ActionSet.Common;
using System.Drawing;

namespace ObriRex.ActionSet.RibbonUI.Helpers
{	
	/// <summary>
	/// Class used to measure the text fragments like Paragraph, Line or Word.
	/// </summary>
	internal class FTBMeasuringVisitor : FTBVisitor
	{	Graphics gr;
		CharacterFormat cfInit;
		ParagraphFormat pf;
		StringDrawUtils sdu;
		FTBToStringConversionVisitor strconv;
		/// <summary>
		/// The line cache is tied to one version of the entire text; any change to VersionIndex
		/// throws the whole cache away, while objectSizeCache is kept for the visitor's lifetime.
		/// </summary>
		private int cacheEtoVersion;
		private System.Collections.Hashtable cache;
		private System.Collections.Hashtable objectSizeCache;

		public FTBMeasuringVisitor (Graphics destinationGraphics, CharacterFormat initialFormat, FTBToStringConversionVisitor fmtConv) : base()
		{	sdu=StringDrawUtils.Instance;
			gr=destinationGraphics;
			cfInit=initialFormat;
			pf=new ParagraphFormat();
			objectSizeCache=new System.Collections.Hashtable();
			strconv = fmtConv;
			
			cacheEtoVersion=-1;
		}

		/// <summary>
		/// This method internally decides how to measure the passed text fragment. If the fragment is a single line, it measures
		/// it using VisitLine method, if the fragment is a line collection, it measures it using VisitLineCollection method. In all
		/// other cases, it measures the fragment using Visit().
		/// </summary>
		/// <param name="obj">The Line or LineCollection instance that should be measured.</param>
		/// <returns>The size as instance of SizeF structure.</returns>
		public SizeF Measure (IVisitable obj)
		{
			// Check if we are measuring line. If so, we can use the cache.
			if (obj is Line)
			{	Line l=(Line)(obj);
				EntireText eto = l.Begin.Where.Parent.GetEntireTextObject();
				// The cache is created lazily here because the text version is only known once a
				// line is measured.
				if (cache==null || cacheEtoVersion!=eto.VersionIndex)
				{	cache=new System.Collections.Hashtable();
					cacheEtoVersion=eto.VersionIndex;
				}

				// Lines are keyed by the uids of their begin and end elements, so a line whose
				// content changes without a version bump would return a stale size.
				VisitorCacheEntry vce=new VisitorCacheEntry(null, l.Begin.Where.Uid, l.End.Where.Uid);
				if (cache[vce]!=null)
					return (SizeF)cache[vce];
				else
				{	SizeF ret = (SizeF)VisitLine(l);
					cache[vce]=ret;
					return ret;
				}
			}

			if (obj is LineCollection)
			{	LineCollection col=(LineCollection)obj;
				// An empty collection has nothing to read a version from, so it returns zero size
				// before touching the cache.
				if (col.Count==0)
					return new SizeF(0,0);
				EntireText eto = col[0].Begin.Where.Parent.GetEntireTextObject();
				if (cache==null || cacheEtoVersion!=eto.VersionIndex)
				{	cache=new System.Collections.Hashtable();
					cacheEtoVersion=eto.VersionIndex;
				}

				VisitorCacheEntry vce=new VisitorCacheEntry(null, col);
				if (cache[vce]!=null)
					return (SizeF)cache[vce];
				else
				{	SizeF ret = (SizeF)VisitLineCollection(col);
					cache[vce]=ret;
					return ret;
				}
			}
			
			else
				return (SizeF)Visit(obj);
		}

		public object VisitCharacter (Character obj, FormatData prevFormatData)
		{	VisitorCacheEntry vce=new VisitorCacheEntry(prevFormatData, obj.Value);
			// Character sizes are keyed by the preceding format and the character value, so the
			// same letter in the same format is measured once.
			if (objectSizeCache[vce]!=null)
				return (SizeF)objectSizeCache[vce];
			
			CharacterFormat cf;
			if (prevFormatData==null)
				cf=cfInit; else
				cf=prevFormatData.ApplyToCharacterFormat(cfInit);
			
			SizeF size=sdu.MeasureStringExactly(gr, obj.Value + "", cf, pf, true);
			// These three characters get a one pixel width correction on top of the exact
			// measurement; removing it shifts every later glyph in a word.
			if (obj.Value=='/' || obj.Value=='"')
				size.Width+=1;
			if (obj.Value=='m')
				size.Width-=1;
			objectSizeCache[vce]=size;
			return size;
		}

		public override object VisitCharacter (Character obj)
		{
			Position p=new Position(obj);
			FormatData prevFormatData=p.GetPreviousFormatData();
			return VisitCharacter(obj, prevFormatData);
		}

		public override object VisitFormatData(FormatData obj)
		{	return new SizeF(0, 0);
		}
		
		// Some formats can distort the height of ParagraphEndpoints.
		// We default to the initial format. Anyway, the measure
		// of endpoints never requires a format so subsequent format data
		// as window text format definitions are ignored.
		public override object VisitParagraphEndpoint(ParagraphEndpoint obj)
		{
			// The format is fixed to null so every endpoint shares one cache entry and the initial
			// format's height.
			FormatData f=null;
			
			VisitorCacheEntry vce=new VisitorCacheEntry(f, '\n');
			if (objectSizeCache[vce]!=null)
				return (SizeF)objectSizeCache[vce];
			
			CharacterFormat cf;
			if (f==null)
				cf=cfInit;
			else
				cf=f.ApplyToCharacterFormat(cfInit);
			// A lowercase l is measured only to get a line height; the width is discarded so an
			// endpoint adds no width.
			float height=sdu.MeasureStringExactly(gr, "l", cf, pf, true).Height;
			
			SizeF ret=new SizeF(0, height);
			objectSizeCache[vce]=ret;
			return ret;
		}

		/// <summary>
		/// The width and height is measured like this:
		/// [Present inside the Line]  Width  (Height)
		/// -------------------------------------------
		///   character + format       sum    max
		///   word (not formatted)     sum    max
		///	  word (formatted)         sum    max
		///   
		///  A line consisting only of a ParagraphEndpoint has width 0 and the height of the initial format.
		/// 
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override object VisitLine(Line obj)
		{
			// A line that begins and ends on a paragraph endpoint measures as that endpoint alone:
			// width 0, initial format height.
			if (obj.Begin==obj.End)
			{	Position pos=obj.Begin;
				if (pos.Where is ParagraphEndpoint)
					return VisitParagraphEndpoint((ParagraphEndpoint)obj.Begin.Where);
			}
			FormatData prevFormatData=obj.Begin.GetPreviousFormatData();
			VisitorCacheEntry vce=new VisitorCacheEntry(prevFormatData, strconv.Visit(obj));
			if (objectSizeCache[vce]!=null)
				return (SizeF)objectSizeCache[vce];

			SizeF accum=new SizeF(0,0);
			Position p=obj.Begin;

			while (obj.IsInside(p))
			{	IPointable charp = p.Where;

				// An element that starts its word, where the word's end is still inside the line,
				// is measured as a whole word and the walk jumps to the word end; otherwise single
				// elements are measured one by one.
				if (charp is Element && charp.Parent.Begin==p && obj.IsInside(charp.Parent.End))
				{
					// This looks like a word
					SizeF sz=(SizeF)VisitWord((Word)charp.Parent);
					accum.Width+=sz.Width;
					accum.Height = System.Math.Max(accum.Height, sz.Height);
					p=charp.Parent.End;
				}
				else
				{	SizeF sz=Measure(charp);
					accum.Width+=sz.Width;
					accum.Height = System.Math.Max(accum.Height, sz.Height);
					// Stops at the last position of the text, since stepping past it is not
					// possible.
					if (!p.HasNext)
						break;
					p++;
				}
			}

			objectSizeCache[vce]=accum;
			return accum;
		}

		/// <summary>
		/// We iterate through the Interval, measure each line separately
		/// and add the heights (maximum of widths is taken).
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override object VisitInterval(Interval obj)
		{	SizeF acc = new SizeF(0, 0);
			Position p=obj.Begin;
			bool allConsumed=false;
			// Each paragraph endpoint closes a line from p to that endpoint; lines are stacked, so
			// heights add and the widest line gives the width.
			for (Position part=obj.Begin; part<obj.End; part++)
			{	if (part.Where is ParagraphEndpoint)
				{	SizeF lm=Measure(new Line(p, part));
					acc.Width=System.Math.Max(acc.Width, lm.Width);
					acc.Height+=lm.Height;

					// When the element after the endpoint is still before the interval end, the
					// next line starts there; otherwise the interval is finished.
					if (part.HasNext && new Position(part.Where.GetNext())<obj.End)
					{	p=new Position(part.Where.GetNext());
					}
					else
					{	allConsumed=true;
						break;
					}
				}
			}
			// Text after the last paragraph endpoint forms a final line that is measured
			// separately.
			if (!allConsumed)
			{	SizeF lm=Measure(new Line(p, obj.End));
				acc.Width=System.Math.Max(acc.Width, lm.Width);
				acc.Height+=lm.Height;
			}
			return acc;
		}

		/// <summary>
		/// The word is measured element by element. Characters are measured with the
		/// format in effect before them, which is updated by each format data met in the word.
		/// Widths are added and the maximum of heights is taken.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override object VisitWord(Word obj)
		{
			FormatData prevFormatData=obj.Begin.GetPreviousFormatData();
			VisitorCacheEntry vce=new VisitorCacheEntry(prevFormatData, strconv.Visit(obj));
			if (objectSizeCache[vce]!=null)
				return (SizeF)objectSizeCache[vce];
			
			SizeF accum=new SizeF(0, 0);

			for (Position p=obj.Begin; obj.IsInside(p); p++)
			{	IPointable charp = p.Where;
				SizeF sz;
				if (charp is Character)
					sz=(SizeF)VisitCharacter((Character)charp, prevFormatData);
				else
					sz=Measure(charp);
				
				accum.Width+=sz.Width;
				accum.Height = Math.Max(accum.Height, sz.Height);
				// A format data element changes the format used for the characters that follow it
				// inside the word.
				if (charp is FormatData)
					prevFormatData=(FormatData)p.Where;

				if (!p.HasNext)
					break;
			}
			objectSizeCache[vce]=accum;
			return accum;
		}

		public override object VisitLineCollection(LineCollection obj)
		{	SizeF acc=new SizeF(0, 0);
			for (int i=0; i<obj.Count; i++)
			{	SizeF img = Measure((Line)obj[i]);
				acc.Width=System.Math.Max(acc.Width, img.Width);
				acc.Height+=img.Height;
			}
			
			return acc;
		}
	}
}
