using System;
using ObriRex.ActionSet.Common;
using System.Drawing;
using System.Drawing.Text;

namespace ObriRex.ActionSet.RibbonUI.Helpers
{
	/// <summary>
	/// Abstract base class representing structures that contain a FTB in paintable form.
	/// The inheriting classes must implement methods higherBorder and lowerBorder stating
	/// where the geometrical border of the text is, so that FTBDrawingVisitor can decide
	/// what parts of the structure is visible and can measure and paint only the visible
	/// parts.
	/// </summary>
	internal abstract class PaintableStructure
	{	public abstract EntireText GetEntireText();
		public abstract CharacterFormat GetInitialFormat();
		public abstract int HigherBorder();
		public abstract int LowerBorder();
	}

	/// <summary>
	/// A class that is used to cache drawings. E.g. when the same drawing should be made
	/// repeatedly(as in the case of idle timer), the same picture (or set of pictures,
	/// since formats can change) can be usually reused.
	/// </summary>
	internal class FTBDrawingCache
	{	CharacterFormat m_initialFormat;
		System.Collections.Hashtable m_imageCache;
		
		public FTBDrawingCache (CharacterFormat initialCharacterFormat)
		{	m_initialFormat=initialCharacterFormat;
			m_imageCache=new System.Collections.Hashtable();
		}
		
		public bool IsStored(VisitorCacheEntry ce)
		{	return m_imageCache.Contains(ce);
		}

		public void Store(VisitorCacheEntry ce, Image img)
		{	m_imageCache[ce]=img;
		}

		public Image Get(VisitorCacheEntry ce)
		{	return (Image)m_imageCache[ce];
		}
		
		public CharacterFormat InitialFormat
		{	get {return m_initialFormat;}
		}
	}

	/// <summary>
	/// Class that measures text and draws it using the object's format.
	/// </summary>
	internal class FTBDrawingVisitor : FTBVisitor
	{	FTBMeasuringVisitor m_msr;
		System.Collections.Stack m_origins;
		System.Collections.Stack m_dests;
		System.Collections.Stack m_forceDraws;
		System.Collections.Stack m_formatDatas;
		
		/// <summary>
		/// Text beyond these boundaries is not drawn, since it is probably not visible. This is
		/// an optimalization measure.
		/// </summary>
		Interval m_drawnInterval;

		CharacterFormat m_cfInit;
		FTBDrawingCache m_cache;
		StringDrawUtils sdu;
		FTBToStringConversionVisitor strconv;

		// Vertical and horizontal gaps around images cached - otherwise, certain cleartype effects
		// can occur at the sides of the image
		float m_vertGap;
		float m_horizGap;
		bool m_selection;

		/// <summary>
		/// The constructor, the parameters should be obvious. "caret" is for extra information needed
		/// for drawing.
		/// </summary>
		/// <param name="msr"></param>
		/// <param name="initialFormat"></param>
		/// <param name="caret"></param>
		/// <param name="cache"></param>
		/// <param name="drawnInterval"></param>
		public FTBDrawingVisitor(FTBMeasuringVisitor msr, FTBToStringConversionVisitor fmtConv, CharacterFormat initialFormat, FTBCaret caret, FTBDrawingCache cache, Interval drawnInterval, bool selection) : base()
		{	m_selection=selection;

			m_msr=msr;
			m_origins=new System.Collections.Stack();
			m_dests=new System.Collections.Stack();
			m_forceDraws=new System.Collections.Stack();
			m_formatDatas = new System.Collections.Stack();

			m_cfInit=initialFormat;
			m_drawnInterval=drawnInterval;
			if (cache==null)
				m_cache=new FTBDrawingCache(initialFormat);
				else
				m_cache=cache;
			
			sdu = StringDrawUtils.Instance;

			strconv = fmtConv;

			m_vertGap = sdu.GetMeasureStringVerticalGap(sdu.DummyGraphics, initialFormat.Font);
			m_horizGap = sdu.GetMeasureStringHorizontalGap(sdu.DummyGraphics, initialFormat.Font);
		}

		/// <summary>
		/// Standard method that should be dedicated to the client code for drawing. In fact, this one only
		/// just calls the private (see below)
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="origin"></param>
		/// <param name="gr"></param>
		public void Draw(IVisitable obj, PointF origin, Graphics gr)
		{	PushState(origin, gr, false, false, null);
			Visit(obj);
			PopState();
		}

		/// <summary>
		/// Private variation where some parameters can be specified. Primarily used for drawing text
		/// it may not be wise to expose those to the client code(?)
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="origin"></param>
		/// <param name="gr"></param>
		/// <param name="forceDraw"></param>
		private void Draw (IVisitable obj, PointF origin, Graphics gr, bool forceDraw, bool formatDataSpecified, FormatData fd)
		{	PushState(origin, gr, forceDraw, formatDataSpecified, fd);
			Visit(obj);
			PopState();
		}
		
		/// <summary>
		/// The four stacks are pushed and popped together, so nested Draw calls restore the outer
		/// origin, target graphics and flags.
		/// </summary>
		private void PushState (PointF origin, Graphics gr, bool forceDraw, bool formatDataSpecified, FormatData fd)
		{	m_origins.Push(origin);
			m_dests.Push(gr);
			m_forceDraws.Push(forceDraw);
			if (formatDataSpecified)
				m_formatDatas.Push(fd);
			else
				m_formatDatas.Push(false);
			// A boolean marks that no format data was specified
		}
		private void PopState ()
		{	m_origins.Pop();
			m_dests.Pop();
			m_forceDraws.Pop();
			m_formatDatas.Pop();
		}
		private Graphics DestGraphics {get{return (Graphics)m_dests.Peek();}}
		private PointF Origin {get{return (PointF)m_origins.Peek();}}
		private bool ForceDraw {get{return (bool)m_forceDraws.Peek();}}
		private bool FormatDataSpecified 
		{	get
			{	// This method of type control looks hacky but is more handy than the two
				// alternatives I originally had (i.e. a class instead of FormatData,
				// or a new item to the stack (on each state). This class is not particulary
				// performance critical in either case.
				return !(m_formatDatas.Peek() is bool);
			}
		}
		private FormatData GivenFormatData {get {return (FormatData)m_formatDatas.Peek();}}

		/// <summary>
		/// Drawing with this visitor is done by taking the previous format of character
		/// and applying it to the initial character format.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override object VisitCharacter(Character obj)
		{	if (!ForceDraw || !m_drawnInterval.IsInside(obj))
				return null;
			
			FormatData fd;
			if (FormatDataSpecified)
				fd=GivenFormatData;
				else
				{	Position p = new Position(obj);
					fd=p.GetPreviousFormatData();
				}
			
			Image img;
			
			VisitorCacheEntry vce=new VisitorCacheEntry(fd, obj.Value);
			
			CharacterFormat cf;
			
			if (m_cache.IsStored(vce))
				img=m_cache.Get(vce);
			else
			{	if (fd==null)
					cf = (CharacterFormat)m_cfInit.ShallowCopy();
					else
					cf = fd.ApplyToCharacterFormat(m_cfInit);

				// The selection brush is applied before the image is cached, but the cache key
				// does not include it, so a cache must not be shared between selected and
				// unselected drawing.
				if (m_selection)
					cf.Brush = SystemBrushes.HighlightText;
				
				img = sdu.DrawString(obj.Value+"", cf);
				m_cache.Store(vce, img);
			}
			DestGraphics.DrawImage(img, Origin);
			return null;
		}

		public override object VisitParagraphEndpoint(ParagraphEndpoint obj)
		{	
			return null;
		}

		/// <summary>
		/// We draw no formats - they shoudn't be visible.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override object VisitFormatData(FormatData obj)
		{	return null;
		}

		/// <summary>
		/// We do not draw lines as a "whole" object - we draw every word separately,
		/// in the way I decided it would be faster than drawing all characters separately
		/// as our FTB dictates us to.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override object VisitLine(Line obj)
		{	
			if (!obj.Intersects(m_drawnInterval))
				return null;
			
			// A partly visible line is cut to the drawn interval and shifted right by the width of
			// the skipped part, then drawn as a line of its own.
			if (!m_drawnInterval.Contains(obj))
			{	// Line only intersects the interval - we must draw the intersection of interval and line
				PointF origin=Origin;
				Line line=new Line(obj.Intersect(m_drawnInterval));
				origin.X=origin.X + m_msr.Measure(new Line(obj.Begin, line.Begin)).Width;
				Draw((IVisitable)line, origin, DestGraphics);
				return null;
			}

			FormatData prevFormatData=obj.Begin.GetPreviousFormatData();
			VisitorCacheEntry vce=new VisitorCacheEntry(prevFormatData, strconv.Visit(obj));
			
			Image img;
			
			if (m_cache.IsStored(vce))
				img=m_cache.Get(vce);
			else
			{	// Measure the block so we know how big is the image
				Size sz = Size.Ceiling(m_msr.Measure(obj));

				// For some reason, creating a empty image throws an exception. This
				// must be prevented
				if (sz.Width==0 || sz.Height==0)
					sz=new Size(1, 1);
				else
				{	sz.Width+=(int)(m_vertGap*2+2);
					sz.Height+=(int)(m_horizGap*2);
				}
				
				// Create the image
				img=new Bitmap(sz.Width, sz.Height);
				Graphics gr=Graphics.FromImage(img);
				
				PointF o=new PointF(0,0);
				
				// We draw each word separately, or each non-word element - see above (method doc comment).
				Position p=obj.Begin;
				while (p<obj.End)
				{	IPointable charp = p.Where;
					if (charp is Element && p==charp.Parent.Begin)
					if (charp.Parent.End<obj.End || (p!=obj.Begin && charp.Parent.End==obj.End))
					{
						// This branch draws the element
						Word w=(Word)charp.Parent;
						Draw(w, o, gr, true, false, null);
						SizeF sz2=m_msr.Measure(w);
						o.X+=sz2.Width;
						p=w.End;
						continue;
					}
					Draw(charp, o, gr, true, false, null);
					SizeF charSz=m_msr.Measure(charp);
					o.X+=charSz.Width;
					p++;
				}
				
				gr.Dispose();
				m_cache.Store(vce, img);
				
			}
			PointF or=Origin;
			// Images lying wholly left or right of the clip bounds are skipped after caching, so
			// the cache is still filled.
			if (or.X+img.Width<DestGraphics.ClipBounds.Left || Origin.X >DestGraphics.ClipBounds.Right)
				return null;
			
			DestGraphics.DrawImage(img, Origin);
			return null;
		}

		/// <summary>
		/// We visit the interval by visiting the lines it contains.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override object VisitInterval(Interval obj)
		{	PointF origin=Origin;
			bool allConsumed=false;
			Position p=obj.Begin;
			for (Position part=obj.Begin; part<obj.End; part++)
			{	if (part.Where is ParagraphEndpoint)
				{	Line di = new Line(p, part);
					Draw(di, origin, DestGraphics);
					SizeF sz = m_msr.Measure(di);
					origin.Y+=sz.Height;
					if (part.HasNext && new Position(part.Where.GetNext())<obj.End)
					{	p=new Position(part.Where.GetNext());
					}
					else
					{	allConsumed=true;
						break;
					}
				}
			}
			if (!allConsumed)
				Draw(new Line(p, obj.End), origin, DestGraphics);
			
			return null;
		}

		public override object VisitLineCollection(LineCollection obj)
		{	if (obj.Count==0)
				return null;
			
			// A drawn interval starting before the first line begins at line 0, and one ending
			// past the last line ends at the last line; a position falling between lines draws
			// nothing.
			int left=obj.GetContainingLineIndex(m_drawnInterval.Begin);
			if (left==-1)
				if (m_drawnInterval.Begin<obj[0].Begin)
					left=0;
				else
					return null;
			
			int right=obj.GetContainingLineIndex(m_drawnInterval.End);
			if (right==-1)

				if (m_drawnInterval.End>=obj[obj.Count-1].End)
					right=obj.Count-1;
				else
					return null;
			
			PointF or=Origin;
			
			// We suppose all lines have the same height
			float height=m_msr.Measure(obj[0]).Height;
			
			or.Y+=height*left;
			
			for (int i=left; i<=right; i++)
			{	Draw(obj[i], or, DestGraphics);
				or.Y+=height;
			}
			return null;
		}

		/// <summary>
		/// Drawing words must to take the "whole" (in the way you see the word in the editor) word.
		/// This is due the properties of the GDI+ string drawing routine.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override object VisitWord(Word obj)
		{	if (obj.IsWhiteSpace)
				return null;
			
			// Outside a forced draw or when only part of the word is visible, the visible part is
			// drawn as a line shifted by the width of the hidden part.
			if (!ForceDraw || !m_drawnInterval.Contains(obj))
			{	// Draw only the intersection
				if (!m_drawnInterval.Intersects(obj))
					return null;
				
				PointF origin=Origin;
				Line line=new Line(m_drawnInterval.Intersect(obj));
				origin.X=origin.X + m_msr.Measure(new Line(obj.Begin, line.Begin)).Width;
				Draw((IVisitable)line, origin, DestGraphics);
				return null;
			}
			
			FormatData prevFormatData=obj.Begin.GetPreviousFormatData();
			VisitorCacheEntry vce=new VisitorCacheEntry(prevFormatData, strconv.Visit(obj));
			
			Image img;

			if (m_cache.IsStored(vce))
				img=m_cache.Get(vce);
			else
			{	// We measure the whole object
				Size sz=Size.Ceiling(m_msr.Measure(obj));

				// Prevent image from being of 0 size (exception is thrown)
				if (sz.Width==0 || sz.Height==0)
					sz=new Size(1, 1);
				else
				{	sz.Width+=(int)(m_vertGap*2+4);
					sz.Height+=(int)(m_horizGap*2);
				}
				
				img=new Bitmap(sz.Width, sz.Height);
				Graphics gr=Graphics.FromImage(img);
				
				PointF o=new PointF(0,0);
				for (int i=0; i<obj.Size; i++)
				{	Draw(obj[i], o, gr, true, true, prevFormatData);
					SizeF s=m_msr.Measure(obj[i]);
					o.X+=s.Width;
					if (obj[i] is FormatData)
						prevFormatData=(FormatData)obj[i];
				}
				
				gr.Dispose();
				m_cache.Store(vce, img);
			}
			DestGraphics.DrawImage(img, Origin);
			return null;
		}
	}
}
