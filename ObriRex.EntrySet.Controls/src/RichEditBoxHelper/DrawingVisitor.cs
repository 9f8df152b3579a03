/*
 * Renders parts of the text tree onto a Graphics, limited to m_drawnInterval. Traversal state is
 * kept as frames on four parallel stacks: origin, target Graphics, a force-draw flag and an
 * optional handed-down FormatData. Each Draw call pushes one frame, visits, and pops it, and the
 * private properties read the top frame. Line collections are laid out line by line, lines and
 * words are rendered into bitmaps cached by format and text, and characters draw only when forced
 * by an enclosing line or word.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;

namespace ObriRex.EntrySet.Controls.RichEditBoxHelper 
{
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	internal class DrawingVisitor : Visitor 
	{
		/// <summary>
		/// These four stacks grow and shrink together through PushState and PopState.
		/// </summary>
		Stack m_origins;
		Stack m_dests;
		Stack m_forceDraws;
		Stack m_formatDatas;

		/// <summary>
		/// Only content inside this interval is drawn; lines and words partly inside are cut down
		/// to the overlap.
		/// </summary>
		Interval m_drawnInterval; 
		CharacterFormat m_cfInit;

		DrawingCache m_cache;
		StringDrawUtils sdu;
		ToStringConversionVisitor strconv;
		
		/// <summary>
		/// Padding measured for the initial font and added to word and line bitmap sizes.
		/// </summary>
		float m_vertGap;
		float m_horizGap;
		MeasuringVisitor m_msr;
		bool m_selection;

		public DrawingVisitor(MeasuringVisitor msr, ToStringConversionVisitor fmtConv, CharacterFormat initialFormat, Caret caret, DrawingCache cache, Interval drawnInterval, bool selection)
		{
			m_selection = selection;
			m_msr = msr;
			m_origins = new Stack();
			m_dests = new Stack();
			m_forceDraws = new Stack();
			m_formatDatas = new Stack();
			m_cfInit = initialFormat;
			m_drawnInterval = drawnInterval;
			// A null cache gets a private one, so nothing is reused across visitor instances.
			if (cache == null)
				m_cache = new DrawingCache(initialFormat);
			else
				m_cache = cache;
			sdu = StringDrawUtils.GetInstance();
			strconv = fmtConv;
			m_vertGap = sdu.GetMeasureStringVerticalGap(sdu.DummyGraphics, initialFormat.Font);
			m_horizGap = sdu.GetMeasureStringHorizontalGap(sdu.DummyGraphics, initialFormat.Font);
		}


		/// <summary>
		/// The public entry point for visitor mechanism.
		/// </summary>
		public void Draw(IVisitable obj, PointF origin, Graphics gr) {
			// Starts with forceDraw false, so a character visited directly is skipped; characters
			// draw only through lines and words.
			PushState(origin, gr, false, false, null);
			Visit(obj);
			PopState();
		}

		private void Draw(IVisitable obj, PointF origin, Graphics gr, bool forceDraw, bool formatDataSpecified, FormatData fd) 
		{
			PushState(origin, gr, forceDraw, formatDataSpecified, fd);
			Visit(obj);
			PopState();
		}

		private void PushState(PointF origin, Graphics gr, bool forceDraw, bool formatDataSpecified, FormatData fd) 
		{
			m_origins.Push(origin);
			m_dests.Push(gr);
			
			m_forceDraws.Push(forceDraw);
			// A boxed false marks "no FormatData given", so a null FormatData can still be handed
			// down; FormatDataSpecified tells the two apart by type.
			if (formatDataSpecified)
				m_formatDatas.Push(fd);
			else
				m_formatDatas.Push(false);
		}

		private void PopState() 
		{
			m_origins.Pop();
			m_dests.Pop();
			m_forceDraws.Pop();
			m_formatDatas.Pop();
		}

		/// <summary>
		/// Draws only when forced and inside the drawn interval. The format is the one handed down
		/// by VisitWord, or else the nearest preceding FormatData, and the glyph image is cached by
		/// format and character.
		/// </summary>
		public override object VisitCharacter(Character obj) 
		{
			// check against singled out character drawing
			if (!ForceDraw || !m_drawnInterval.IsInside(obj))
				return null;

			FormatData fd;
			if (FormatDataSpecified)
				fd = GivenFormatData;
			else
				fd = new Position(obj).GetPreviousFormatData();

			Image im;

			VisitorCacheEntry ce = new VisitorCacheEntry(fd, obj.Value);
			
			if (m_cache.IsStored(ce)) {
				im = m_cache.Get(ce);
			}
			else 
			{
				CharacterFormat cf;
				// The shallow copy keeps the Brush assignment below off the shared initial format.
				if (fd == null)
					cf = m_cfInit.ShallowCopy();
				else
					cf = fd.ApplyToCharacterFormat(m_cfInit);
				
				if (m_selection)
					cf.Brush = SystemBrushes.HighlightText;

				im = sdu.DrawString(obj.Value.ToString(), cf);
				m_cache.Store(ce, im);
			}

			DestGraphics.DrawImage(im, Origin);
			return null;
		}
 
		public override object VisitParagraphEndpoint(ParagraphEndpoint obj) 
		{
			return null;
		}

		public override object VisitFormatData(FormatData obj) 
		{
			return null;
		}

		/// <summary>
		/// A line partly inside the drawn interval is redrawn as its overlap, shifted right by the
		/// measured width of the skipped start. A fully covered line is rendered to a bitmap keyed
		/// by its starting format and string form.
		/// </summary>
		public override object VisitLine(Line obj) 
		{
			// check against singled out character drawing
			if (!obj.Intersects(m_drawnInterval))
				return null;

			// check against partial line drawing
			if (!m_drawnInterval.Contains(obj)) 
			{				
				PointF ln_origin = Origin;
				Line to_draw = new Line(obj.Intersect(m_drawnInterval));
				ln_origin.X += m_msr.Measure(new Line(obj.Begin, to_draw.Begin)).Width; 
				Draw(to_draw, ln_origin, DestGraphics);				
				return null;
			}

			FormatData fd = obj.Begin.GetPreviousFormatData();

			// check against cached line drawing

			VisitorCacheEntry ce = new VisitorCacheEntry(fd, strconv.Visit(obj));
			
			Image im;
			if (m_cache.IsStored(ce)) 
			{
				im = m_cache.Get(ce);
			}
			else 
			{
				Size im_sz = Size.Ceiling(m_msr.Measure(obj));
				// A zero measurement still gets a 1x1 bitmap, since Bitmap rejects a zero width or
				// height.
				if (im_sz.Width == 0 || im_sz.Height == 0)
					im_sz = new Size(1, 1);
				else 
				{
					im_sz.Width += (int) (m_vertGap * 2 + 2);
					im_sz.Height += (int) (m_horizGap * 2);
				}
				
				im = new Bitmap(im_sz.Width, im_sz.Height);
				Graphics gr = Graphics.FromImage(im);

				PointF cur_origin = new PointF(0, 0);
				Position cur = obj.Begin;
				// A word starting here is drawn whole when it ends before the line end, or ends
				// exactly there and is not the line's first element; otherwise elements are drawn
				// one by one. Example: a line made of a single word is drawn per character.
				while (cur < obj.End) 
				{
					IPointable toDraw = cur.Where;

					if (toDraw is Element) 
					{
						if (cur == toDraw.Parent.Begin) 
						{
							if (toDraw.Parent.End < obj.End || (cur != obj.Begin && toDraw.Parent.End == obj.End)) 
							{
								Word wrd = (Word)toDraw.Parent;
								Draw(wrd, cur_origin, gr, true, false, null);
								SizeF szf = m_msr.Measure(wrd);
								cur_origin.X += szf.Width;
								cur = wrd.End;
								continue;
							}
						}
					}

					Draw(toDraw, cur_origin, gr, true, false, null);
					SizeF szm = m_msr.Measure(toDraw);
					cur_origin.X += szm.Width;
					cur ++;

				}

				gr.Dispose();
				m_cache.Store(ce, im);
			}

			// Skips drawing when the image lies wholly left or right of the clip; vertical overlap
			// is not checked.
			if (Origin.X + im.Width < DestGraphics.ClipBounds.Left || Origin.X > DestGraphics.ClipBounds.Right) 
				return null;

			DestGraphics.DrawImage(im, Origin);

			return null;
		}

		/// <summary>
		/// Cuts the interval into lines at each ParagraphEndpoint, excluding the endpoint, and
		/// moves the origin down by each line's height. Text after the last endpoint is drawn as a
		/// final line, unless the interval ends right after that endpoint.
		/// </summary>
		public override object VisitInterval(Interval obj) 
		{
			PointF cur_origin = Origin;
			bool allDrawn = false;
			Position intervalBegin = obj.Begin;

			for (Position p = obj.Begin; p < obj.End; p ++) 
			{
				if (p.Where is ParagraphEndpoint) 
				{
					Line line = new Line(intervalBegin, p);
					Draw(line, cur_origin, DestGraphics);
					SizeF szf = m_msr.Measure(line);
					cur_origin.Y += szf.Height;
					// Each paragraph end closes a line, and the next line starts after it; the
					// loop step moves past the endpoint.
					if (p.HasNext && new Position(p.Where.GetNext()) < obj.End) 
					{
						intervalBegin = new Position(p.Where.GetNext());
					}
					else 
					{
						allDrawn = true;
						break;
					}
				}
			}

			if (!allDrawn) 
			{
				Line line = new Line(intervalBegin, obj.End);
				Draw(line, cur_origin, DestGraphics);
			}

			return null;
		}

		public override object VisitLineCollection(LineCollection obj) 
		{
			if (obj.Count == 0) 
				return null;

			int beginLineIndex = obj.GetContainingLineIndex(m_drawnInterval.Begin);
			if (beginLineIndex == -1) 
			{
				if (m_drawnInterval.Begin < obj[0].Begin) 
					beginLineIndex = 0;
				else 
					return null;
			}

			int endLineIndex = obj.GetContainingLineIndex(m_drawnInterval.End);
			if (endLineIndex == -1) 
			{
				if (m_drawnInterval.End >= obj[obj.Count - 1].End)
					endLineIndex = obj.Count - 1;
				else 
					return null;
			}
			
			PointF cur_origin = Origin;
			float gap = m_msr.Measure(obj[0]).Height;
			cur_origin.Y += (gap * beginLineIndex);
			int i;
			for (i = beginLineIndex; i <= endLineIndex; i ++) 
			{
				Draw(obj[i], cur_origin, DestGraphics);				
				cur_origin.Y += gap;
			}
			return null;
		}

		/// <summary>
		/// Whitespace words draw nothing. A word that is not forced or not fully inside is drawn as
		/// a Line over its overlap. Otherwise a bitmap is built child by child, handing each child
		/// the current format.
		/// </summary>
		public override object VisitWord(Word obj)
		{
			if (obj.IsWhiteSpace)
				return null;
			
			// check against singled out character drawing
			if (!ForceDraw || !m_drawnInterval.Contains(obj)) 
			{
				// Some overlap with forced draw... Overlap must be computed
				if (!m_drawnInterval.Intersects(obj))
					return null;
				
				PointF ln_origin = Origin;
				Line to_draw = new Line(m_drawnInterval.Intersect(obj));
				ln_origin.X += m_msr.Measure(new Line(obj.Begin, to_draw.Begin)).Width;
				Draw(to_draw, ln_origin, DestGraphics);
				return null;
			}

			FormatData fd = obj.Begin.GetPreviousFormatData();

			VisitorCacheEntry ce = new VisitorCacheEntry(fd, strconv.Visit(obj));
			
			Image im;
			if (m_cache.IsStored(ce)) 
			{
				im = m_cache.Get(ce);
			}
			else 
			{
				Size im_sz = Size.Ceiling(m_msr.Measure(obj));
				if (im_sz.Width == 0 || im_sz.Height == 0)
					im_sz = new Size(1, 1);
				else 
				{
					im_sz.Width += (int) (m_vertGap * 2 + 4);
					im_sz.Height += (int) (m_horizGap * 2);
				}

				im = new Bitmap(im_sz.Width, im_sz.Height);

				Graphics gr = Graphics.FromImage(im);
				PointF cur_origin = new PointF(0, 0);
				int i;
				for (i = 0; i < obj.Size; i ++) 
				{
					Draw(obj[i], cur_origin, gr, true, true, fd);
					SizeF szm = m_msr.Measure(obj[i]);
					cur_origin.X += szm.Width;

					// Taken after drawing, so a marker affects only the children that follow it.
					if (obj[i] is FormatData)
						fd = (FormatData) obj[i];
				}
				gr.Dispose();
				m_cache.Store(ce, im);
			}
			
			DestGraphics.DrawImage(im, Origin);

			return null;
		}

		private Graphics DestGraphics {
			get {
				return (Graphics) m_dests.Peek();
			}
		}

		private PointF Origin {
			get {
				return (PointF) m_origins.Peek();
			}
		}

		private bool ForceDraw {
			get {
				return (bool) m_forceDraws.Peek();
			}
		}

		private bool FormatDataSpecified {
			get {
				return (m_formatDatas.Peek() is bool) ? false : true;
			}
		}

		private FormatData GivenFormatData {
			get {
				return (FormatData) m_formatDatas.Peek();
			}
		}
	}
}
