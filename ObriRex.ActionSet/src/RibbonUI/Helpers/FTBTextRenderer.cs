using System;
using System.Collections;
using System.Drawing;

namespace ObriRex.ActionSet.RibbonUI.Helpers
{
	/// <summary>
	/// Summary description for FTBTextRenderer.
	/// Takes a parameters and returns a LineCollection, which contains lines formatted accoerding 
	/// to those parameters.
	/// </summary>
	class FTBTextRenderer
	{
		/// <summary>
		/// Maximal width of each line
		/// </summary>
		float m_width;
		
		/// <summary>
		/// Visitor measuring text for renderer
		/// </summary>
		FTBMeasuringVisitor m_msr;

		/// <summary>
		/// Text to be rendered
		/// </summary>
		EntireText m_text;

		/// <summary>
		/// Cached rendering of the entire text
		/// </summary>
		LineCollection m_entireTextCache;

		/// <summary>
		/// When false, each paragraph becomes one line whatever m_width is.
		/// </summary>
		bool m_wordWrap;
		
		/// <summary>
		/// Version index of the cached text rendering
		/// </summary>
		int m_cachedVersion;

		/// <summary>
		/// Maps a VisitorCacheEntry to object[]{LineCollection, paragraph VersionIndex}. The key
		/// includes the format data before the paragraph, so the same paragraph after different
		/// formatting is cached separately.
		/// </summary>
		Hashtable m_paragraphRendersCache;
		
		/// <summary>
		/// Construtor.
		/// </summary>
		/// <param name="width">Maxilal width of a line.</param>
		/// <param name="wordWrap">Wordwrap on/off.</param>
		/// <param name="measure">Visitor used for measurin text prior to rendering.</param>
		/// <param name="text">EntireText to be rendered.</param>
		public FTBTextRenderer(float width, bool wordWrap, FTBMeasuringVisitor measure, EntireText text)
		{
			m_width=width;
			m_msr=measure;
			m_text=text;
			// -1 marks that no whole-text rendering is cached yet.
			m_cachedVersion=-1;
			m_wordWrap=wordWrap;

			m_paragraphRendersCache=new Hashtable();
		}

		/// <summary>
		/// Returns a LineCollection object, containing all lines to be displayed, for a specified paragraph.
		/// </summary>
		public LineCollection Render(Paragraph par)
		{
			Position a=par.Begin;
			VisitorCacheEntry key=new VisitorCacheEntry(a.GetPreviousFormatData(),par);

			// A stale entry is not discarded: it is kept in rendering so unchanged lines can be
			// reused below.
			object[] rendering=m_paragraphRendersCache[key] as object[];
			if(rendering!=null && (int)rendering[1]==par.VersionIndex) {
				return (LineCollection)rendering[0];
			}

			//create the linecollection object to be returned.
			LineCollection lc=new LineCollection();

			//if not using wordwrap
			if(!m_wordWrap) {
				//add the entire paragraph as a single line (it may extend beyond the control's window)
				lc.Add(new Line(par.Begin, par.End));
			}
			else {
				int startWord=0;//the first word in the paragraph which will be rendered now.
				int endWord=0;//numer of the last words in the paragraph which will be NOT rendered now

				Position begin;
				int beginWordIndex;
				LineCollection oldlines=null;

				//find new startWord
				if(rendering!=null) {
					int currentVersion=(int)rendering[1];
					oldlines=(LineCollection)rendering[0];
					// Counts leading words not changed since the cached version. The last
					// paragraph item is never scanned or cast to Word.
					for(;startWord<par.Size-1 && ((Word)par[startWord]).VersionIndex<=currentVersion; startWord++);

					if(startWord>0) {
						// Steps back from the line before the one holding the last unchanged word
						// to the nearest line whose end index equals GetLastItemIndex for it.
						int lineindex=oldlines.GetContainingLineIndex(((Word)par[startWord-1]).End)-1;
						while(lineindex>=0 && oldlines[lineindex].End.GetIndexInParagraph()!=oldlines.GetLastItemIndex(lineindex)) {
							lineindex--;
						}
						// If no such line exists, the whole paragraph is laid out again.
						if(lineindex<0) {// no lines without a hard break, except for the last one
							startWord=0;//re-render the entire paragraph
						} else {
							//we can use the rendering from another version. Those words are all the same
							startWord=oldlines[lineindex].End.GetIndexInParagraph();
						}
					}

					//now find new EndWord

					for(;endWord<par.Size-1 && ((Word)par[par.Size-2-endWord]).VersionIndex<=currentVersion; endWord++);

					//find the first paragraph and remember its character position relative to paragraph
					//end and paragraph index. find also the same line in the new paragraph and
					//remember it too.

					if(endWord>0) {
						// Offset between the last old line's end and its last item index; an old
						// line with the same offset marks where the reusable tail starts.
						int positionToParEnd=oldlines[oldlines.Count-1].End.GetIndexInParagraph()-oldlines.GetLastItemIndex(oldlines.Count-1);
						int oldLineIndex=oldlines.GetContainingLineIndex(((Word)par[par.Size-1-endWord]).Begin);

						// The last old line has this offset by definition, so the loop stops there
						// at the latest.
						while(oldlines[oldLineIndex].End.GetIndexInParagraph()-oldlines.GetLastItemIndex(oldLineIndex)!=positionToParEnd){
							oldLineIndex++;
						}

						// endWord becomes the number of trailing items after the matched old
						// line's end.
						endWord=(par.Size-1)-oldlines[oldLineIndex].End.GetIndexInParagraph();
					}

					// Old lines that end before the last unchanged word are copied unchanged.
					int lastfitline=0;
					if(startWord>0) {
						while(oldlines[lastfitline].End<((Word)par[startWord-1]).End) {
							lc.Add(oldlines[lastfitline]);
							lastfitline++;
						}
					}

					// Layout resumes at the first line not copied, or at the paragraph start if
					// none was.
					if(lastfitline>0) {
						begin=oldlines[lastfitline].Begin;
					}
					else {
						begin=par.Begin;
					}

					beginWordIndex=begin.GetIndexInParagraph();
				}
				else {
					begin=par.Begin;
					beginWordIndex=0;
				}

				// Width of the words already placed on the current line.
				float current_width=0;

				//Generate lines for the rest of the paragraph.
				for(int i=beginWordIndex; i<par.Size-1; i++) 
				{
					// When a word was split, only the part from begin onward is measured.
					Line word=new Line(Position.Max(begin,((Word)par[i]).Begin),((Word)par[i]).End);
					SizeF word_size;
					if(((Word)par[i]).Begin<begin)  //only part of the word is on the new line
						word_size=m_msr.Measure(word);
					else
						word_size=m_msr.Measure(par[i]);

					//would this make our line too wide?
					if(current_width+word_size.Width>=m_width) {
						// Whitespace, or a word that starts the line and still overflows, is split
						// by characters; any other word moves whole to the next line.
						Position goodend;

						//it might fit at the end of the paragraph.
						if(((Word)par[i]).IsWhiteSpace || word.Begin <= begin) {

							//word is whitespace. it can fit at the end
							goodend=word.Begin;

							// Each character is counted before the check, so when another follows
							// the line takes at least one character and layout always advances.
							while(true) {
								current_width+=m_msr.Measure(goodend.Where).Width;

								if(goodend.HasNext)
									goodend++;
								else
									break;	//we're done

								SizeF next_size=m_msr.Measure(goodend.Where);

								//stop when we are 1 char away from the margin
								if(current_width+next_size.Width>m_width)
									break;
							}
						}

						//we need to break the line at the beginning of the word
						else {
							// The line ends just before this word; i-- below lays it out again on
							// the new line.
							goodend=word.Begin;
						}

						//we've got the new line.
						lc.Add(new Line(begin,goodend));

						//rendering will continue with "goodend"
						begin=goodend;

						//re-render the word to insert the rest on the next line.
						if(begin<word.End)
							i--;

						//reset current_width
						current_width=0;
						// Once past the changed words, if the new line starts where an old line
						// started, the remaining old lines are copied. The last old line is
						// rebuilt from its Begin to par.End after the loop.
						if(oldlines!=null && i>par.Size-2-endWord && oldlines.GetContainingLine(begin).Begin==begin) {
							int curline=oldlines.GetContainingLineIndex(begin);
							for(;curline<oldlines.Count-1;curline++) {
								lc.Add(oldlines[curline]);
							}
							begin=oldlines[oldlines.Count-1].Begin;
							break;//from the for cycle
						}
					}
					else {
						current_width+=word_size.Width;
					}

				}

				//add the latest line.
				lc.Add(new Line(begin, par.End));
			}

			// Stored with the paragraph version so the next call can tell a hit from a stale
			// entry.
			m_paragraphRendersCache[key]=new object[]{lc,par.VersionIndex};

			//return result
			return lc;
		}

		/// <summary>
		/// Builds lines for every paragraph and caches them by the text's VersionIndex; an
		/// unchanged version returns the same collection.
		/// </summary>
		public LineCollection Render()
		{
			if(m_cachedVersion==m_text.VersionIndex) {
				return m_entireTextCache;
			}

			// All paragraph renders run between Lock and Unlock.
			m_text.Lock();

			//recreate the entire text cache
			LineCollection lc=new LineCollection();

			for(int i=0; i<m_text.Size; i++) {
				lc.Add(Render(m_text[i]));
			}

			m_text.Unlock();

			// The cache is updated only after every paragraph has been rendered.
			m_entireTextCache=lc;
			m_cachedVersion=m_text.VersionIndex;

			return lc;
		}
	}
}
