/*
 * Root of the formatted-text tree: holds a FormattedTextBox's paragraphs, a table from uid to each
 * registered pointable item, and a lock counter. Text enters either as plain lines split into
 * paragraphs or as markup parsed into characters and FormatData marks; insertion ends in
 * AddElementAtPosition or AddElementsAtPosition, which clone the given elements into the target
 * Word. Searches walk positions one at a time and compare the plain-text form of each item.
 */
using System;
using System.Collections;

namespace ObriRex.ActionSet.RibbonUI.Helpers
{
	/// <summary>
	/// Summary description for EntireText.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	[System.ComponentModel.DesignTimeVisible(false)]
	internal class EntireText : TextContainer, IVisitable, ICloneable
	{
		private Hashtable m_uids;
		private int m_lastUid;
	
		private FormattedTextBox m_parent;

		/// <summary>
		/// Nesting depth of Lock calls.
		/// </summary>
		private int m_lockDepth;
		/// <summary>
		/// Bumped by the outermost Lock and by the final Unlock; starting at 0, it is odd while
		/// locked and even otherwise.
		/// </summary>
		private int m_lockIndex;

		/// <summary>
		/// Resets every field but m_lockIndex; both constructors call it before adding paragraphs.
		/// </summary>
		public void InitPrivateMembers(FormattedTextBox parent)
		{
			m_uids=new Hashtable();
			m_lastUid=0;
			m_parent=parent;
			m_lockDepth=0;
		}

		public EntireText(FormattedTextBox parent)
		{
			InitPrivateMembers(parent);
			// At least one paragraph exists, since Begin and End read the first and last.
			AddChildAtEnd(new Paragraph(this));
		}

		public EntireText(FormattedTextBox parent,string str)
		{
			InitPrivateMembers(parent);
			// Carriage returns are dropped so CRLF and LF both split on '\n'; "a\r\nb" gives two
			// paragraphs and an empty string one empty paragraph.
			str=str.Replace("\r","");
			string[] paragraphs=str.Split('\n');
			for (int i=0;i<paragraphs.Length;i++)
				AddChildAtEnd(new Paragraph(this,paragraphs[i]));
		}

		public int LockIndex
		{
			get
			{
				return m_lockIndex;
			}
		}

		public void Lock()
		{
			if (m_lockDepth==0)
				m_lockIndex++;
			m_lockDepth++;
		}

		public void Unlock()
		{
			m_lockDepth--;
			if (m_lockDepth==0)
				m_lockIndex++;		
		}

		public bool Locked
		{
			get
			{
				return m_lockDepth>0;
			}
		}

		public FormattedTextBox Parent
		{
			get
			{
				return m_parent;
			}
		}

		public override Position Begin
		{
			get
			{
				return this[0].Begin;
			}
		}

		public override Position End
		{
			get
			{
				return this[Size-1].End;
			}
		}

		/// <summary>
		/// Tries each start position from start on; every item's plain text must match whole and
		/// case-sensitively at the current offset in str.
		/// </summary>
		public Interval FindString(string str,Position start)
		{
			FTBToStringConversionVisitor conv=Parent.m_Txtconv;
			Position cur=start;
			while (cur<End) 
			{
				Position where=cur;
				int i=0;
				string condstr=conv.ToString(where.Where);
				while (where<End && i<str.Length && i+condstr.Length<=str.Length && str.Substring(i,condstr.Length)==condstr) 
				{
					i+=condstr.Length;
					where++;
					condstr=conv.ToString(where.Where);
				}
				if (i==str.Length)
					return new Interval(cur,where);
				cur++;
			}
			// No match is signalled by the empty interval Begin..Begin.
			return new Interval(Begin,Begin);
		}

		/// <summary>
		/// Case-insensitive through ToLower on both sides; every start is tried, since cur advances
		/// by one after each, so overlapping matches are all kept.
		/// </summary>
		public Interval[] FindAllStrings(string str,Position start)
		{
			ArrayList result=new ArrayList();
			FTBToStringConversionVisitor conv=Parent.m_Txtconv;
			Position cur=start;
			while (cur<End) 
			{
				Position where=cur;
				int i=0;
				string condstr=conv.ToString(where.Where);
				// A match never starts at a paragraph break.
				if (condstr=="\r\n") 
				{
					cur++;
					continue;
				}
				if (str.Length<i+condstr.Length) 
				{
					cur++;
					continue;
				}
				try 
				{
					// Substring throws when the rest of str is shorter than the item's text; the
					// catch just moves on to the next start.
					while (where<End && i<str.Length && str.Substring(i,condstr.Length).ToLower()==condstr.ToLower()) 
				{
						i+=condstr.Length;
						where++;
						condstr=conv.ToString(where.Where);
					}
				} 
				catch 
				{
					cur++;
					continue;
				}
				if (i==str.Length)
					result.Add(new Interval(cur,where));
				cur++;
			}
			return (Interval[])result.ToArray(typeof(Interval));
		}

		public override object AcceptVisitor(FTBVisitor visitor)
		{
			return visitor.VisitEntireText(this);
		}

		public override bool CanDeleteChild(int index)
		{
			// The last remaining paragraph cannot be deleted.
			return Size>1;
		}

		public override bool CanAddChild(IContainable child, int position)
		{
			return child is Paragraph;
		}

		public override EntireText GetEntireTextObject()
		{
			return this;
		}

		public int RegisterNewPointableObject(IPointable obj) 
		{
			// Uids count up from 1.
			m_lastUid++;
			int uid=m_lastUid;
			m_uids[uid]=obj;
			return uid;
		}

		public void RegisterExistingPointableObject(IPointable obj,int uid) 
		{
			m_uids[uid]=obj;
			// Keeps m_lastUid at or above every uid seen, so later new uids do not collide.
			if (uid>m_lastUid)
				m_lastUid=uid;
		}
		
		public new Paragraph this[int i] 
		{
			get 
			{
				return (Paragraph)(base[i]);
			}
		}

		public IPointable GetObjectByUid(int uid)
		{
			return (IPointable)m_uids[uid];
		}

		public object Clone()
		{
			EntireText result=new EntireText(m_parent);
			// Copied before cloning so items without a uid get numbers above those already in use.
			result.m_lastUid=m_lastUid;
			for (int i=0;i<Size;i++)
				result.AddChildAtEnd(this[i].Clone(result));
			// The empty paragraph the constructor put first goes, so the copy holds only the
			// cloned ones.
			result.DeleteChild(0);
			return result;
		}


		public override void ReportChildChange(bool indexesChanged)
		{
			base.ReportChildChange (indexesChanged);
		}

		public void LoadFormattedString(string str)
		{
			InsertFormattedStringAtPosition(str,End);
		}

		public void InsertPlainStringAtPosition(string str,Position pos)
		{
			for (int i=0;i<str.Length;i++)
			{
				if (str[i]=='\r')
					continue;
				// A newline splits the paragraph at pos; runs between breaks go in as character
				// strings.
				if (str[i]=='\n') 
				{
					AddNewLineAtPosition(pos);
					continue;
				}
				int j=str.IndexOfAny(new char[]{'\n','\r'},i);
				if (j==-1) 
				{
					AddStringAtPosition(str.Substring(i),pos);
					return;
				}
				AddStringAtPosition(str.Substring(i,j-i),pos);
				// i becomes j - 1, and the loop's i++ then lands on the break character.
				i+=j-i-1;
			}
		}

		/// <summary>
		/// A '#' starts a mark: #C with six hex digits pushes the current colour and sets a new
		/// one, #C- pops the previous colour, and #B, #I, #U or #S with + or - switch bold, italic,
		/// underline or strikeout. Each mark inserts a FormatData holding the resulting style and
		/// colour; style starts from the box's font and colour from its ForeColor.
		/// </summary>
		public void InsertFormattedStringAtPosition(string str,Position pos)
		{
			System.Drawing.FontStyle fs=Parent.Font.Style;
			System.Drawing.Color col=Parent.ForeColor;
			Stack CStack=new Stack();
			for (int i=0;i<str.Length;i++) 
			{
				int j;
				if (str[i]=='\r')
					continue;
				if (str[i]=='\n') 
				{
					AddNewLineAtPosition(pos);
					continue;
				}
				if (str[i]!='#') 
				{
					j=str.IndexOfAny(new char[]{'\n','\r','#'},i);
					if (j==-1) 
					{
						AddStringAtPosition(str.Substring(i),pos);
						return;
					}
					AddStringAtPosition(str.Substring(i,j-i),pos);
					i+=j-i-1;
					continue;
				}
				// '##' inserts a literal '#' and no format mark.
				if (str[i+1]=='#') 
				{
					AddCharacterAtPosition('#',pos);
					i++;
				}
				else 
				{
					switch (str[i+1]) 
					{
						case 'C' :
							if (str[i+2]=='-') 
							{
								if (CStack.Count==0)
									throw new ArgumentException ("Invalid format string","str");
								col=(System.Drawing.Color)CStack.Pop();
								i+=2;
							}
							else 
							{
								string ccode=str.Substring(i+2,6);
								if (ccode.Length<6)
									throw new ArgumentException ("Invalid format string","str");
								int k;
								try 
								{
									k=Int32.Parse(ccode,System.Globalization.NumberStyles.AllowLeadingWhite|System.Globalization.NumberStyles.AllowTrailingWhite|System.Globalization.NumberStyles.AllowHexSpecifier);
								}
								catch (FormatException) 
								{
									throw new ArgumentException ("Invalid format string","str");
								}
								CStack.Push(col);
								// Alpha is forced to 0xFF; for example code 00FF00 gives opaque
								// green.
								col=System.Drawing.Color.FromArgb(unchecked((int)0xff000000)+k);
								// Skips 'C' and the six digits; the loop's i++ moves past the last
								// of them.
								i+=7;
							}
							break;
						case 'B' :
							switch (str[i+2]) 
							{
								case '+' :
									fs|=System.Drawing.FontStyle.Bold;
									break;
								case '-' :
									fs&=~System.Drawing.FontStyle.Bold;
									break;
								default :
									throw new ArgumentException ("Invalid format string","str");
							}
							i+=2;
							break;
						case 'I' :
							switch (str[i+2]) 
							{
								case '+' :
									fs|=System.Drawing.FontStyle.Italic;
									break;
								case '-' :
									fs&=~System.Drawing.FontStyle.Italic;
									break;
								default :
									throw new ArgumentException ("Invalid format string","str");
							}
							i+=2;
							break;
						case 'U' :
							switch (str[i+2]) 
							{
								case '+' :
									fs|=System.Drawing.FontStyle.Underline;
									break;
								case '-' :
									fs&=~System.Drawing.FontStyle.Underline;
									break;
								default :
									throw new ArgumentException ("Invalid format string","str");
							}
							i+=2;
							break;
						case 'S' :
							switch (str[i+2]) 
							{
								case '+' :
									fs|=System.Drawing.FontStyle.Strikeout;
									break;
								case '-' :
									fs&=~System.Drawing.FontStyle.Strikeout;
									break;
								default :
									throw new ArgumentException ("Invalid format string","str");
							}
							i+=2;
							break;
						default :
							throw new ArgumentException ("Invalid format string","str");
					}
					AddElementAtPosition(new FormatData(null,fs,col),pos);
				}
			}
		}

		public void AddNewLineAtPosition(Position pos)
		{
			Paragraph par=pos.GetParagraph();
			par.Split(pos);
		}

		public void AddCharacterAtPosition(char ch,Position pos)
		{
			AddElementAtPosition(new Character(null,ch),pos);
		}

		public void AddStringAtPosition(string str,Position pos)
		{
			Element[] result=new Element[str.Length];
			for (int i=0;i<str.Length;i++)
				result[i]=new Character(null,str[i]);
			AddElementsAtPosition(result,pos);
		}

		/// <summary>
		/// At a paragraph endpoint, which sits last in its paragraph, the elements join the end of
		/// the word just before it (Size - 2), or a new word when the endpoint is alone.
		/// </summary>
		public void AddElementsAtPosition(Element[] els,Position pos)
		{
			Word node;
			IPointable wr=pos.Where;
			if (wr is ParagraphEndpoint) 
			{
				Paragraph parnode=(Paragraph)wr.Parent;
				if (parnode.Size>1) 
				{
					node=(Word)parnode[parnode.Size-2];
					node.BeginChildrenChanges();
					for (int i=0;i<els.Length;i++) 
					{
						node.AddChildAtEnd(els[i].Clone(node));
					}
					node.EndChildrenChanges();
				}
				else 
				{
					// els[0] goes in through the Word constructor; the rest are cloned after it.
					node=new Word(parnode,els[0]);
					parnode.AddChildAtEnd(node);
					node.BeginChildrenChanges();
					for (int i=1;i<els.Length;i++) 
					{
						node.AddChildAtEnd(els[i].Clone(node));
					}
					node.EndChildrenChanges();
				}
			}
			else 
			{
				node=(Word)wr.Parent;
				int whind=pos.Where.SelfIndex;
				node.BeginChildrenChanges();
				// Inserted back to front at one index so they end up in order ahead of the item at
				// pos.
				for (int i=els.Length-1;i>=0;i--) 
				{
					node.AddChild(els[i].Clone(node),whind);
				}
				node.EndChildrenChanges();
			}
		}

		/// <summary>
		/// Single-element form of AddElementsAtPosition, with the same placement rules.
		/// </summary>
		public void AddElementAtPosition(Element el,Position pos)
		{
			Word node;
			IPointable wr=pos.Where;
			if (wr is ParagraphEndpoint) 
			{
				Paragraph parnode=(Paragraph)wr.Parent;
				if (parnode.Size>1) 
				{
					node=(Word)parnode[parnode.Size-2];
					node.AddChildAtEnd(el.Clone(node));
				}
				else 
				{
					node=new Word(parnode,el);
					parnode.AddChildAtEnd(node);
				}
			}
			else 
			{
				node=(Word)wr.Parent;
				int whind=pos.Where.SelfIndex;
				node.AddChild(el.Clone(node),whind);
			}
		}
	}
}
