using System.Drawing;
using System.ComponentModel;
using System.Collections;

namespace ObriRex.EntrySet.Controls.RichEditBoxHelper
{
	/// <summary>
	/// Provides measuring and rendering routines.
	/// </summary>
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	internal class TextRenderer
	{
		/// <summary>
		/// Instantiates required renderer.
		/// </summary>
		/// <param name="width">Width of the control.</param>
		/// <param name="wordWrap">Word wrap behavior.</param>
		/// <param name="measure">Measuring visitor.</param>
		/// <param name="text">Text to measure/draw.</param>
		public TextRenderer( float width, bool wordWrap, MeasuringVisitor measure, EntireText text )
		{
			m_width			= width;
			m_msr			= measure;
			m_text			= text;
			m_cachedVersion	= -1;
			m_wordWrap		= wordWrap;

			m_paragraphRendersCache = new Hashtable();
		}

		/// <summary>
		/// Measures a paragraph using current MeasuringVisitor.
		/// </summary>
		public LineCollection Render(Paragraph par)
		{
			Position paragraphBegin = par.Begin;
			VisitorCacheEntry cacheEntry = new VisitorCacheEntry(paragraphBegin.GetPreviousFormatData(), par);
			
			// The cache key pairs the paragraph with the format data in effect before it, so a
			// format change earlier in the text gives a separate entry.
			object[] cachedRender = m_paragraphRendersCache[cacheEntry] as object[];

			// A cached entry is used as is only when the paragraph version matches; otherwise its
			// lines still seed the head and tail reuse below.
			if (cachedRender!=null && (int)cachedRender[1]==par.VersionIndex)
			{
				// return cached
				return (LineCollection)cachedRender[0];
			}
			LineCollection result = new LineCollection();
			if (!m_wordWrap)
			{
				result.Add(new Line(par.Begin,par.End));
			}
			else
			{
				int cachedHead		= 0;
				int cachedTail		= 0;
				LineCollection cached = null;
				Position currentSearch;
				if (cachedRender!=null)
				{
					// we have a cached data, need to update cache and refresh word print
					int cachedVersion = (int)cachedRender[1];
					cached = (LineCollection)cachedRender[0];
					// The last paragraph item is not scanned, so the loops stop at Size-1; they
					// count leading words not changed since the cached version.
					for (;cachedHead<par.Size-1 && ((Word)par[cachedHead]).VersionIndex<=cachedVersion;cachedHead++)
					{
						// loop works
					}
					if (cachedHead>0)
					{
						// we have some items matching.
						int cachedLine	= cached.GetContainingLineIndex( ((Word)par[cachedHead-1]).End) - 1;
						// Only a line ending exactly on a word boundary can be reused, since a
						// word split across lines may wrap differently now.
						while (cachedLine>=0 && cached[cachedLine].End.GetIndexInParagraph()!=cached.GetLastItemIndex(cachedLine))
						{
							// step back to a line ending on a whole word
							cachedLine--;
						}
						if (cachedLine<0)
						{
							// all previous lines ar flushed
							cachedHead		= 0;
						}
						else
						{
							Position cachedLineStart = cached[cachedLine].End;
							cachedHead		= cachedLineStart.GetIndexInParagraph();
						}
					}
					// Counts trailing unchanged words from the end, skipping the final paragraph
					// item.
					for (;cachedTail<par.Size-1 && ((Word)par[par.Size - 2 - cachedTail]).VersionIndex <= cachedVersion;cachedTail++)
					{
						// loop works
					}
					if (cachedTail>0)
					{
						// we have matching tail
						int cachedLastLine = cached.Count-1;
						Position cachedLastLineStart = cached[cachedLastLine].End;
						// The offset between the last line's end and its last item index shows how
						// far the tail text shifted since the cache was built.
						int textMoved		= (cachedLastLineStart.GetIndexInParagraph() - cached.GetLastItemIndex(cachedLastLine));
						int cachedLine		= cached.GetContainingLineIndex( ((Word)par[par.Size - 1 - cachedTail]).Begin );
						// detecting first non-moved line
						while (cached[cachedLine].End.GetIndexInParagraph()-cached.GetLastItemIndex(cachedLine) != textMoved)
						{
							// all previous are moved
							cachedLine ++;
						}
						// set first matching line
						Position cachedLineEnd = cached[cachedLine].End;
						// cachedTail becomes the number of items after the first cached line whose
						// shift matches, so only those lines can be spliced back.
						cachedTail		= par.Size-1 - cachedLineEnd.GetIndexInParagraph();
					}
					// now we have matching tokens, need to move lines before first match to result
					int currentCachedLine	= 0;
					if (cachedHead>0)
					{
						// add all lines contatining tokens before the first matching word
						while( cached[currentCachedLine].End < ((Word)par[cachedHead-1]).End)
						{
							result.Add(cached[currentCachedLine]);
							currentCachedLine++;
						}
					}
					if (currentCachedLine>0)
					{
						// set next one after unmachted as beginning
						currentSearch = cached[currentCachedLine].Begin;
					}
					else
					{
						currentSearch = par.Begin;
					}
					// update cachedHead
					cachedHead		= currentSearch.GetIndexInParagraph();
				}
				else
				{
					currentSearch	= par.Begin;
					cachedHead		= 0;
				}
				float				currentWidth	= 0;
				for (int i=cachedHead ; i<par.Size-1 ; i++)
				{
					Line measured		= new Line( Position.Max(currentSearch,((Word)par[i]).Begin) , ((Word)par[i]).End );
					SizeF measuredSize;
					// A word already partly placed on the previous line is measured from the
					// current search position, not from its start.
					if (((Word)par[i]).Begin < currentSearch)
					{
						measuredSize	= m_msr.Measure( measured );
					}
					else
					{
						measuredSize	= m_msr.Measure( par[i] );
					}
					// Reaching the full width counts as overflow, so a word exactly filling the
					// remaining space still wraps.
					if (currentWidth + measuredSize.Width >= m_width)
					{
						// width is shorter than place remaining, HaveToWrap
						Position canBreakBefore;
						// Only whitespace or a word alone on its line is split by character; any
						// other word moves whole to the next line.
						if (((Word)par[i]).IsWhiteSpace || measured.Begin<=currentSearch)
						{
							// white space or the only word in line - can split

							// first work greedy - find as many symbols as possible
							canBreakBefore = measured.Begin;
							do 
							{
								// Greedy fill: characters are added until the next one would
								// exceed the width, always taking at least one so the loop makes
								// progress.
								currentWidth += m_msr.Measure( canBreakBefore.Where ).Width;
								if (!canBreakBefore.HasNext)
								{
									break;
								}
								canBreakBefore++;
							}
							while( currentWidth + m_msr.Measure( canBreakBefore.Where).Width <= m_width );
						}
						else
						{
							// this put in next line
							canBreakBefore = measured.Begin;
						}


						result.Add(new Line( currentSearch , canBreakBefore ));
						currentSearch = canBreakBefore;
						if (currentSearch < measured.End)
						{
							// can run again
							i--;
						}
						currentWidth = 0;

											
						// Once past the changed region and a new line begins where a cached line
						// began, the rest of the cached lines are appended unchanged, except the
						// last, which is rebuilt below.
						if (cached!=null && i>(par.Size - 2 - cachedTail) && cached.GetContainingLine(currentSearch).Begin==currentSearch)
						{
							// found hit
							int firstCachedLineToMove = cached.GetContainingLineIndex(currentSearch);
							for (int j=firstCachedLineToMove;j<cached.Count-1;j++)
							{
								result.Add( cached[j] );
							}
							currentSearch = cached[cached.Count-1].Begin;
							break;
						}
					} 
					else
					{
						currentWidth += measuredSize.Width;
					}
				}
				// The last line always runs to the paragraph end, even when the paragraph is empty
				// or fully fits.
				result.Add(new Line( currentSearch , par.End ));
			}
			// The result is stored under the current version so an unchanged paragraph returns it
			// directly next time.
			m_paragraphRendersCache[cacheEntry] = new object[]{result,par.VersionIndex};
			return result;
		}

		/// <summary>
		/// Measures entire text using current MeasuringVisitor.
		/// </summary>
		public LineCollection Render()
		{
			// The whole-text result is rebuilt only when the text version changes; each paragraph
			// may still come from its own cache.
			if (m_cachedVersion==m_text.VersionIndex)
			{
				return m_entireTextCache;
			}
			// Locks the text for the whole pass so paragraphs are not changed between
			// measurements.
			m_text.Lock();
			LineCollection ret = new LineCollection();
			for (int i=0;i<m_text.Size;i++)
			{
				ret.Add( Render( m_text[i] ) );
			}
			m_text.Unlock();

			m_entireTextCache = ret;
			m_cachedVersion = m_text.VersionIndex;
			return ret;
		}

		#region members

		private float		m_width;
		private MeasuringVisitor	m_msr;
		private EntireText	m_text;
		private LineCollection	m_entireTextCache;
		private bool		m_wordWrap;
		private int			m_cachedVersion;
		private Hashtable	m_paragraphRendersCache;

		#endregion members
	}
}
