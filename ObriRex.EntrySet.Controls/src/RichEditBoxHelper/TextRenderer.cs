/*
 * Breaks paragraphs into display lines no wider than a set width, measuring words and items with a
 * MeasuringVisitor. Each paragraph's lines are cached under a key built from the format data in
 * effect before it and the paragraph, valid while the paragraph's VersionIndex is unchanged. With
 * word wrap, a stale entry still lets unchanged leading and trailing lines be reused, so only the
 * middle is measured again. The whole-text Render caches by text version and locks the text while
 * it runs, so Positions resolve through their cached references.
 */
namespace ObriRex.EntrySet.Controls.RichEditBoxHelper
{
	using System;
	using System.Drawing;
	using System.Collections;

	/// <summary>
	/// Text layout util class: accepts queries if next line should be moved.
	/// </summary>
	[System.ComponentModel.DesignTimeVisible(false)]
	[System.ComponentModel.ToolboxItem(false)]
	internal class TextRenderer
	{
		private float m_width;
		
		private MeasuringVisitor m_msr;
		private EntireText m_text;

		private LineCollection m_entireTextCache;
		private bool m_wordWrap;
		private int m_cachedVersion;
		//                                              [0] is LineCollection cached in that point [1] is Int32 version
		private Hashtable m_paragraphRendersCache;

		public TextRenderer(float width, bool wordWrap, MeasuringVisitor measure, EntireText text)
		{
			m_width = width;
			m_msr = measure;
			m_text = text;

			m_cachedVersion = -1;
			m_wordWrap = wordWrap;
			m_paragraphRendersCache = new Hashtable();
		}

		public LineCollection Render(Paragraph par)
		{
			Position beginPosition = par.Begin;

			// The key includes the format in effect before the paragraph, so a formatting change
			// earlier in the text yields a different key.
			VisitorCacheEntry v = new VisitorCacheEntry(beginPosition.GetPreviousFormatData(), par);
			object[] cacheEntry = m_paragraphRendersCache[v] as object[];
			// A hit counts only when the stored version equals the paragraph's current
			// VersionIndex.
			if (cacheEntry != null && (int) cacheEntry[1] == par.VersionIndex)
				return (LineCollection) cacheEntry[0];


			LineCollection output = new LineCollection();
			if (m_wordWrap)
			{
				//find modified region
				int startAt = 0;
				// Counts unchanged words from the end of the paragraph, mirroring startAt from the
				// front.
				int endAt = 0; //offset

				LineCollection oldLines = null;
				if (cacheEntry != null)
				{
					int versionTmp = (int) cacheEntry[1];
					oldLines = (LineCollection) cacheEntry[0];

					//find last not modified
					for(; startAt < par.Size - 1 && ((Word)par[startAt]).VersionIndex <= versionTmp; startAt++);

					//reset begin positions
					if (startAt > 0)
					{
						// Walks back from the line before the one holding the last unchanged
						// word's end, looking for a line whose End index equals GetLastItemIndex
						// for it. If none is found, layout restarts at word 0.
						int lastNotModified = oldLines.GetContainingLineIndex(((Word)par[startAt-1]).End) - 1;
						//move backwards
						for(; lastNotModified >= 0; lastNotModified--)
						{
							beginPosition = oldLines[lastNotModified].End;
							if (beginPosition.GetIndexInParagraph() == oldLines.GetLastItemIndex(lastNotModified))
								break;
						}

						if (lastNotModified < 0)
						{
							startAt = 0;
						} 
						else
						{
							beginPosition = oldLines[lastNotModified].End;
							startAt = beginPosition.GetIndexInParagraph();
						}
					}

					//find last not modified
					for(; endAt < par.Size - 1 && ((Word)par[par.Size-2-endAt]).VersionIndex <= versionTmp; endAt++);

					//rebuild end regions
					if (endAt > 0)
					{
						// offTmp is the End-index offset of the last old line. Moving forward from
						// the line holding the first trailing unchanged word, the first line with
						// the same offset sets how many children are left to reuse.
						beginPosition = oldLines[oldLines.Count - 1].End;
						int offTmp = beginPosition.GetIndexInParagraph() - oldLines.GetLastItemIndex(oldLines.Count-1);

						int k = oldLines.GetContainingLineIndex(((Word)par[par.Size-1-endAt]).Begin);

						//move forward
						for (; k < oldLines.Count; k++)
							if (oldLines[k].End.GetIndexInParagraph() - oldLines.GetLastItemIndex(k) == offTmp)
								break;

						endAt = par.Size - 1 - oldLines[k].End.GetIndexInParagraph();
					}
				}

				//before start: copy
				int i = 0;
				// Old lines that end before the last unchanged word's end are copied as they are.
				if (startAt > 0)
					for (; oldLines[i].End < ((Word)par[startAt-1]).End; i++)
						output.Add(oldLines[i]);
				
				if (i > 0)
					beginPosition = oldLines[i].Begin;
				else
					beginPosition = par.Begin;

				startAt = beginPosition.GetIndexInParagraph();

				//measure next words and start new line with them
				float nextWidth = 0f;
				// Greedy fill: widths accumulate until the next word would reach m_width, and
				// there a line ends. par.Size - 1 leaves out the endpoint.
				for (int j = startAt; j < par.Size - 1; j++)
				{
					Line nextLine = new Line(Position.Max(beginPosition, ((Word)par[j]).Begin), ((Word)par[j]).End);
					SizeF nextSize;

					//if this line is the first which continues another paragraph part
					if (((Word)par[j]).Begin < beginPosition)
						nextSize = (SizeF) m_msr.Measure(nextLine);
					else 
						nextSize = (SizeF) m_msr.Measure(par[j]);

					if (nextWidth + nextSize.Width >= m_width)
					{
						Position nextPosition;

						// A whitespace word, or a word that already starts the line and cannot
						// fit, is broken item by item. The do-while takes at least one item before
						// testing the fit, so every line makes progress.
						if (((Word)par[j]).IsWhiteSpace || nextLine.Begin <= beginPosition)
						{
							nextPosition = nextLine.Begin;

							//try to append as much whitespace as possible - usually whole words
							float y;
							do {
								float x = nextWidth;
								nextSize = (SizeF) m_msr.Measure(nextPosition.Where);
								nextWidth = x + nextSize.Width;

								if (!nextPosition.HasNext)
									break;

								nextPosition++;
								y = nextWidth;
								nextSize = (SizeF) m_msr.Measure(nextPosition.Where);
							} 
							while (y + nextSize.Width <= m_width);
						} 
						else
						{
							// Otherwise the word moves whole to the next line. At width 100 with
							// 80 used, a 30-wide word gives 110 >= 100, so the line ends before
							// it.
							nextPosition = nextLine.Begin; //1char or 1char-formatdata
						}

						output.Add(new Line(beginPosition, nextPosition));
						beginPosition = nextPosition;
						// When the break falls before this word's end, j-- measures the same word
						// again from the new line start.
						if (beginPosition < nextLine.End)
							j--;

						nextWidth = 0f;
						
						//quick testing if result is same as last cache
						if (oldLines != null && j > par.Size - 2 - endAt && oldLines.GetContainingLine(beginPosition).Begin == beginPosition)
						{
							int indexTmp = oldLines.GetContainingLineIndex(beginPosition);
							for (int k = indexTmp; k < oldLines.Count - 1; k++)
								output.Add(oldLines[k]);

							beginPosition = oldLines[oldLines.Count - 1].Begin;
							break;
						}


						continue;
					}
					nextWidth += nextSize.Width;
				}

				// The final line always runs to the paragraph's End.
				output.Add(new Line(beginPosition, par.End));
			}
			else 
			{
				//just output one line
				output.Add(new Line(par.Begin, par.End));
			}

			
			//save to cache
			m_paragraphRendersCache[v] = new object[] {output, par.VersionIndex};

			return output;
		}

		public LineCollection Render()
		{
			if (m_cachedVersion == m_text.VersionIndex)
				return m_entireTextCache;

			// Locking lets every Position used while rendering keep its resolved reference instead
			// of looking up the uid again.
			m_text.Lock();
			LineCollection output = new LineCollection();
			for (int i = 0; i < m_text.Size; i++)
				output.Add(Render(m_text[i]));
			m_text.Unlock();
			
			m_entireTextCache = output;
			m_cachedVersion = m_text.VersionIndex;
			
			return output;
		}
	}
}
