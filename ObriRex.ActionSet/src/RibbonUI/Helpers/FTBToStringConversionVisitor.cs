/*
 * Converts nodes of the text tree to strings with a visitor: characters become themselves,
 * paragraph endpoints become CRLF except for the last one, and when FormatTags is on FormatData
 * becomes tags describing the change from the previous format, with '#' doubled in text. Word and
 * line results are cached in m_cache under VisitorCacheEntry keys and are reused while the word's
 * or paragraph's VersionIndex is unchanged. Intervals inside one paragraph go through the line
 * path; others are visited element by element.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Text;
using System.Drawing;
using System.Globalization;

namespace ObriRex.ActionSet.RibbonUI.Helpers {
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	internal class FTBToStringConversionVisitor : FTBVisitor {
		private bool m_formatTags;
		/// <summary>
		/// Values are object[]{versionIndex, string}.
		/// </summary>
		private Hashtable m_cache;


		public FTBToStringConversionVisitor(bool includeFormatTags) {
			m_formatTags = includeFormatTags;
			m_cache=new Hashtable();
		}

		public string ToString(IVisitable obj) {
			return (string)Visit(obj);
		}

		public override Object VisitCharacter(Character obj) { 
			// Doubling '#' keeps a literal hash apart from the tags that start with it.
			if (FormatTags && obj.Value=='#') {
				return "##";
			}
            return obj.Value.ToString((IFormatProvider)CultureInfo.CurrentCulture);
		}
		public override Object VisitFormatData(FormatData obj) {
			if (FormatTags) {
				// Emits only what changed relative to the format in effect before this element.
				return GetTransitionString(obj, new Position(obj).GetPreviousFormatData());
			} else {
				return "";
			}
		}

		public override Object VisitInterval(Interval obj) {
			if (obj.Begin.GetParagraph()==obj.End.GetParagraph()) {
				return VisitLine(new Line(obj.Begin, obj.End));
			}
			//multiple lines
			StringBuilder sb=new StringBuilder();
			Position tmp=obj.Begin;
			// Stops at the last position, where tmp++ could no longer advance.
			for (;obj.IsInside(tmp);tmp++) {
				sb.Append((string)Visit(tmp.Where));
				if (!tmp.HasNext) break;
			}
			return sb.ToString();
		}
		
		public override Object VisitLine(Line obj) {
			IPointable b=obj.Begin.Where;
			IPointable e=obj.End.Where;
			//check the common case first
			if (b is Element && b.Parent.BeginObj==b && b.Parent.EndObj==e) {
				string x=(string)VisitWord((Word)b.Parent);
				if (e is ParagraphEndpoint) {
					return x+(string)Visit(e);
				} else {
					return x;
				}
			}
			//automatic retrieve version index incrementation
			//on text modification.
			Paragraph p=obj.Begin.GetParagraph();
			EntireText c=p.GetEntireTextObject();
			// Keyed by the text object and the Uids of the two ends; a hit counts only while the
			// paragraph's VersionIndex still matches.
			VisitorCacheEntry key=new VisitorCacheEntry(null, c, b.Uid, e.Uid);
			if (m_cache[key]!=null) {
				object[] tmp=(object[])m_cache[key];
				if (p.VersionIndex==(int)tmp[0]) {
					return tmp[1];
				}
			}

			StringBuilder sb=new StringBuilder();
			Position tmp1=obj.Begin;
			IPointable tmp2=tmp1.Where;
			// Whole words covered by the line go through the cached VisitWord; a partly covered
			// word is visited element by element.
			while (tmp1<e && tmp2.Parent is Word) {
				Word w=(Word)tmp2.Parent;
				if (tmp2==w.BeginObj && obj.End>=w.EndObj) {
					sb.Append((string)VisitWord(w));
					//the line is bigger than the word, so one jump ahead to the end of the word
					tmp2=w.EndObj;
				} else {
					sb.Append((string)Visit(tmp2));
					tmp2=tmp2.GetNext();
				}
				tmp1=new Position(tmp2);
			}
			if (obj.IsInside(tmp2)) {
				sb.Append((string)VisitParagraphEndpoint((ParagraphEndpoint)tmp1.Where));
			}
			string s=sb.ToString();
			m_cache[key]=new Object[]{p.VersionIndex, s};
			return s;
		}
		public override Object VisitWord(Word obj) {
			VisitorCacheEntry key=new VisitorCacheEntry(null, obj);
			//automatic retrieve version index incrementation
			//on text modification.
			if (m_cache[key]!=null) {
				object[] tmp=(object[])m_cache[key];
				if (obj.VersionIndex==(int)tmp[0]) {
					return tmp[1];
				}
			}

			StringBuilder sb=new StringBuilder();
			for (int i=0;i<obj.Size;i++) {
				Element e=obj[i];
				sb.Append((string)Visit(e));
			}
			string s=sb.ToString();
			m_cache[key]=new object[]{obj.VersionIndex, s};
			return s;
		}

		public override Object VisitParagraphEndpoint(ParagraphEndpoint obj) {
			// The last paragraph's endpoint has no successor, so the output gets no trailing
			// newline.
			if (obj.HasNext) {
				return "\r\n";
			} else {
				return "";
			}
		}

		private static string GetTransitionString(FormatData fdNew, FormatData fdOld) {
			FontStyle fsOld;
			FontStyle fsNew;
			Color colorOld;
			if (fdOld==null) {
				fsOld=0;
				// With no earlier format the baseline is no style and the owning control's
				// ForeColor.
				colorOld=fdNew.Parent.GetEntireTextObject().Parent.ForeColor;
			} else {
				fsOld=fdOld.FontStyle;
				colorOld=fdOld.Color;
			}
			fsNew=fdNew.FontStyle;
			Color colorNew=fdNew.Color;
			if (!colorNew.Equals(colorOld) || !fsNew.Equals(fsOld)) {
				StringBuilder sb=new StringBuilder();
				if (!colorNew.Equals(colorOld)) {
					// A colour change becomes #C plus RRGGBB in hex, e.g. 255,0,0 gives
					// "#CFF0000".
					sb.AppendFormat("#C{0:X2}{1:X2}{2:X2}", colorNew.R, colorNew.G, colorNew.B);
				}
				if (!fsNew.Equals(fsOld)) {
					// Each changed style bit gives a + or - tag, in the fixed order Bold,
					// Strikeout, Italic, Underline. Example: Bold to Italic gives "#B-#I+".
					if (((fsOld & FontStyle.Bold) ^ (fsNew & FontStyle.Bold))!=0) {
						sb.Append(((fsNew & FontStyle.Bold)==0)?"#B-":"#B+");
					}
					if (((fsOld & FontStyle.Strikeout) ^ (fsNew & FontStyle.Strikeout))!=0) {
						sb.Append(((fsNew & FontStyle.Strikeout)==0)?"#S-":"#S+");
					}
					if (((fsOld & FontStyle.Italic) ^ (fsNew & FontStyle.Italic))!=0) {
						sb.Append(((fsNew & FontStyle.Italic)==0)?"#I-":"#I+");
					}
					if (((fsOld & FontStyle.Underline) ^ (fsNew & FontStyle.Underline))!=0) {
						sb.Append(((fsNew & FontStyle.Underline)==0)?"#U-":"#U+");
					}
				}
				return sb.ToString();
			} else {
				return "";
			}
		}
			//is format data inclusion is wished
		public bool FormatTags {
			get {
				return m_formatTags;
			}
		}

	}
}
