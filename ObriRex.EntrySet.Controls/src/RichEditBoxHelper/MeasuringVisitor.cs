/*
 * Computes the drawn size of characters, words, lines, intervals and line collections on a given
 * Graphics. Each character is measured in the initial format with the nearest preceding FormatData
 * applied; along a line widths add and height is the maximum, while across lines widths take the
 * maximum and heights add. Measure is the entry point: it caches line and collection sizes per
 * version of the whole text, while objectSizeCache keys sizes by preceding format plus text and is
 * never cleared.
 */
using System;
using System.Drawing;
using System.Collections;

namespace ObriRex.EntrySet.Controls.RichEditBoxHelper
{
	/// <summary>
	/// Summary description for MeasuringVisitor.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.DesignTimeVisible(false)]
	internal class MeasuringVisitor : Visitor
	{
		private StringDrawUtils sdu;
		private System.Drawing.Graphics gr;
		private CharacterFormat cfInit;
		private ParagraphFormat pf;
		private ToStringConversionVisitor strconv;

		/// <summary>
		/// cache is rebuilt whenever the text's VersionIndex differs from cacheEtoVersion; -1
		/// forces a rebuild on first use.
		/// </summary>
		private int cacheEtoVersion;
		private Hashtable cache;
		private Hashtable objectSizeCache;

		public MeasuringVisitor(System.Drawing.Graphics destinationGraphics,CharacterFormat initialFormat,ToStringConversionVisitor fmtConv) 
		{
			sdu=StringDrawUtils.GetInstance();
			gr=destinationGraphics;
			cfInit=initialFormat;
			pf=new ParagraphFormat();
			objectSizeCache=new Hashtable();
			strconv=fmtConv;
			cacheEtoVersion=-1;
		}

		public SizeF Measure(IVisitable obj)
		{
			if (obj is Line) 
			{
				Line line=(Line)obj;
				EntireText eto=line.Begin.Where.Parent.GetEntireTextObject();
				if (cache==null || cacheEtoVersion!=eto.VersionIndex) 
				{
					cache=new Hashtable();
					cacheEtoVersion=eto.VersionIndex;
				}
				// A line is keyed by the uids of its first and last objects.
				VisitorCacheEntry cacheentry=new VisitorCacheEntry(null,new object[2]{line.Begin.Where.Uid,line.End.Where.Uid});
				if (cache[cacheentry]!=null)
					return (SizeF)cache[cacheentry];
				SizeF result=(SizeF)VisitLine(line);
				cache[cacheentry]=result;
				return result;
			}
			if (obj is LineCollection) 
			{
				LineCollection lc=(LineCollection)obj;
				if (lc.Count==0)
					return new SizeF(0,0);
				EntireText eto=lc[0].Begin.Where.Parent.GetEntireTextObject();
				if (cache==null || cacheEtoVersion!=eto.VersionIndex) 
				{
					cache=new Hashtable();
					cacheEtoVersion=eto.VersionIndex;
				}
				VisitorCacheEntry cacheentry=new VisitorCacheEntry(null,lc);
				if (cache[cacheentry]!=null)
					return (SizeF)cache[cacheentry];
				SizeF result=(SizeF)VisitLineCollection(lc);
				cache[cacheentry]=result;
				return result;
			}
			// Other objects go straight to the visitor without the version cache.
			return (SizeF)(Visit(obj));
		}

		/// <summary>
		/// Characters are cached by preceding format and value, so the same letter in the same
		/// format is measured once.
		/// </summary>
		public object VisitCharacter(Character obj,FormatData prevFormatData)
		{
			VisitorCacheEntry cacheentry=new VisitorCacheEntry(prevFormatData,obj.Value);
			if (objectSizeCache[cacheentry]!=null) 
			{
				return (SizeF)objectSizeCache[cacheentry];
			}
			CharacterFormat current;
			if (prevFormatData==null)
				current=cfInit;
			else
				current=prevFormatData.ApplyToCharacterFormat(cfInit);
			SizeF result=sdu.MeasureStringExactly(this.gr,obj.Value.ToString(),current,pf,true);
			// Fixed adjustments after measuring: '/' and '"' are widened by one unit and 'm'
			// narrowed by one.
			if (obj.Value=='/' || obj.Value=='\"')
				result.Width++;
			if (obj.Value=='m')
				result.Width--;
			objectSizeCache[cacheentry]=result;
			return result;
		}

		public override object VisitCharacter(Character obj)
		{
			FormatData prevFormat=new Position(obj).GetPreviousFormatData();
			return VisitCharacter(obj,prevFormat);
		}

		public override object VisitFormatData(FormatData obj)
		{
			return new SizeF(0,0);
		}

		public override object VisitParagraphEndpoint(ParagraphEndpoint obj)
		{
			// prevFormat is null here, so an endpoint always has zero width and the height of "l"
			// in the initial format.
			FormatData prevFormat=null;
			VisitorCacheEntry cacheentry=new VisitorCacheEntry(prevFormat,'\n');
			if (objectSizeCache[cacheentry]!=null) 
			{
				return (SizeF)objectSizeCache[cacheentry];
			}
			CharacterFormat current;
			if (prevFormat==null)
				current=cfInit;
			else
				current=prevFormat.ApplyToCharacterFormat(cfInit);
			float height=sdu.MeasureStringExactly(this.gr,"l",current,pf,true).Height;
			SizeF result=new SizeF(0,height);
			objectSizeCache[cacheentry]=result;
			return result;
		}

		public override object VisitLine(Line obj)
		{
			// An empty line sitting on a paragraph end measures as the endpoint alone.
			if (obj.Begin==obj.End)
				if (obj.Begin.Where is ParagraphEndpoint) 
				{
					return VisitParagraphEndpoint((ParagraphEndpoint)obj.Begin.Where);
				}
			FormatData prevFormatData=obj.Begin.GetPreviousFormatData();
			VisitorCacheEntry cacheentry=new VisitorCacheEntry(prevFormatData,strconv.Visit(obj));
			if (objectSizeCache[cacheentry]!=null) 
			{
				return (SizeF)objectSizeCache[cacheentry];
			}
			SizeF result=new SizeF(0,0);
				Position cur=obj.Begin;
				while (obj.IsInside(cur)) 
				{
					IPointable curwhere=cur.Where;
					// A word that starts here and ends inside the line is measured whole through
					// the word cache and the walk jumps to its end; any other object is measured
					// alone.
					if (curwhere is Element && curwhere.Parent.Begin==cur && obj.IsInside(curwhere.Parent.End)) 
					{
						SizeF curwordsize=(SizeF)VisitWord((Word)curwhere.Parent);
						result.Width+=curwordsize.Width;
						result.Height=Math.Max(result.Height,curwordsize.Height);
						cur=curwhere.Parent.End;
					}
					else 
					{
						SizeF curobjsize=Measure((IVisitable)curwhere);
						result.Width+=curobjsize.Width;
						result.Height=Math.Max(result.Height,curobjsize.Height);
						if (cur.HasNext)
							cur++;
						else
							break;
					}
				}
			objectSizeCache[cacheentry]=result;
			return result;
		}

		/// <summary>
		/// Splits the interval at each paragraph end into lines, so lines of 40x12 and 25x12 give
		/// 40x24. If no paragraph end closes the interval, the remainder is measured as a last
		/// line.
		/// </summary>
		public override object VisitInterval(Interval obj)
		{
			SizeF result=new SizeF(0,0);
			bool found=false;
			Position curBegin=obj.Begin;
			for (Position cur=obj.Begin;cur<obj.End;cur++) 
			{
				if (cur.Where is ParagraphEndpoint) 
				{
					SizeF linesize=Measure(new Line(curBegin,cur));
					result.Width=Math.Max(result.Width,linesize.Width);
					result.Height+=linesize.Height;
					if (cur.HasNext) 
					{
						if (new Position(cur.Where.GetNext())<obj.End) 
						{
							curBegin=new Position(cur.Where.GetNext());
						} 
						else 
						{
							found=true;
							break;
						}
					}
					else 
					{
						found=true;
						break;
					}
				}
			}
			if (!found) 
			{
				SizeF linesize=Measure(new Line(curBegin,obj.End));
				result.Width=Math.Max(result.Width,linesize.Width);
				result.Height+=linesize.Height;
			}
			return result;
		}

		public override object VisitWord(Word obj)
		{
			FormatData prevFormatData=obj.Begin.GetPreviousFormatData();
			VisitorCacheEntry cacheentry=new VisitorCacheEntry(prevFormatData,strconv.Visit(obj));
			if (objectSizeCache[cacheentry]!=null) 
			{
				return (SizeF)objectSizeCache[cacheentry];
			}
			SizeF result=new SizeF(0,0);
			Position cur;
			for (cur=obj.Begin;obj.IsInside(cur);cur++) 
			{
				IPointable curwhere=cur.Where;
				SizeF resultElem;
				if (curwhere is Character) 
				{
					resultElem=(SizeF)(VisitCharacter((Character)curwhere,prevFormatData));
				} 
				else 
				{
					resultElem=Measure(curwhere);
				}
				result.Width+=resultElem.Width;
				result.Height=Math.Max(result.Height,resultElem.Height);
				// A format marker inside the word applies to the characters after it.
				if (curwhere is FormatData)
					prevFormatData=(FormatData)curwhere;
				if (!cur.HasNext)
					break;
			}
			objectSizeCache[cacheentry]=result;
			return result;
		}

		public override object VisitLineCollection(LineCollection obj)
		{
			SizeF result=new SizeF(0,0);
			for (int i=0;i<obj.Count;i++) 
			{
				SizeF curLine=Measure(obj[i]);
				result.Width=Math.Max(result.Width,curLine.Width);
				result.Height+=curLine.Height;
			}
			return result;
		}
	}
}
