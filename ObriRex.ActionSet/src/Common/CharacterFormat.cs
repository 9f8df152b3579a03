/*
 * Bundles the font, brush, rotation angle, hotkey-prefix handling and three flags that describe
 * how a piece of text is drawn, and compares formats by value so two built separately can match.
 * Every constructor but the five-argument one starts from the parameterless defaults and then
 * overrides a few fields. Equality treats two solid brushes of the same colour as equal, and the
 * hash code follows the same rule.
 */
using System;
using System.Drawing;
using System.Drawing.Text;

namespace ObriRex.ActionSet.Common
{
	internal class CharacterFormat
	{
		public Brush Brush;
		public float Angle;
		public HotkeyPrefix HotkeyPrefix;
		public bool Formatted;
		public bool FilledBounds;
		public bool IgnoreColorFormatting;

		public Font Font;

		/// <summary>
		/// Defaults are 8.25-point generic sans serif, a black solid brush, no rotation, hotkey
		/// prefixes shown and all three flags off.
		/// </summary>
		public CharacterFormat()
		{
			Font = new Font(FontFamily.GenericSansSerif, (float)8.25);
			Brush = new SolidBrush(Color.Black);
			Angle = 0;
			HotkeyPrefix = HotkeyPrefix.Show;
			Formatted = false;
			FilledBounds = false;
			IgnoreColorFormatting = false;
		}

		public CharacterFormat(Font f, Color c): this()
		{
			this.Font = f;
			this.Brush = new SolidBrush(c);
		}

		public CharacterFormat(Font f, Color c, bool formatted)
			: this()
		{
			this.Font = f;
			this.Brush = new SolidBrush(c);
			this.Formatted = formatted;
		}

		public CharacterFormat(Font f, Brush br): this()
		{
			this.Font = f;
			this.Brush = br;
		}

		public CharacterFormat(Font f, Brush br, float a)
			: this()
		{
			this.Font = f;
			this.Brush = br;
			this.Angle = a;
		}

		public CharacterFormat(float a)
			: this()
		{
			this.Angle = a;
		}

		public CharacterFormat(bool formatted)
			: this()
		{
			this.Formatted = formatted;
		}

		/// <summary>
		/// Does not chain to the parameterless constructor, so it sets FilledBounds and
		/// IgnoreColorFormatting itself; the font and brush passed in are stored as given.
		/// </summary>
		public CharacterFormat(Font f, Brush br, float a, HotkeyPrefix hp, bool formatted)
		{
			this.Font = f;
			this.Brush = br;
			this.Angle = a;
			this.HotkeyPrefix = hp;
			this.Formatted = formatted;
			this.FilledBounds = false;
			this.IgnoreColorFormatting = false;
		}

		/// <summary>
		/// The copy shares the same Font and Brush objects with the original, so disposing one
		/// affects both.
		/// </summary>
		public CharacterFormat ShallowCopy() { return (CharacterFormat)(MemberwiseClone()); }

		public override bool Equals(object obj)
		{
			if (!(obj is CharacterFormat))
				return false;

			CharacterFormat other = obj as CharacterFormat;

			if (!Font.Equals(other.Font))
				return false;

			// Brushes match when Equals says so, or when both are SolidBrush with the same Color;
			// two separate new SolidBrush(Color.Red) objects therefore compare equal here.
			if (!(Brush.Equals(other.Brush) || (Brush is SolidBrush && other.Brush is SolidBrush && ((SolidBrush)Brush).Color == ((SolidBrush)other.Brush).Color)))
				return false;

			if (Angle != other.Angle)
				return false;

			if (HotkeyPrefix != other.HotkeyPrefix)
				return false;

			if (Formatted != other.Formatted)
				return false;

			if (FilledBounds != other.FilledBounds)
				return false;

			if (IgnoreColorFormatting != other.IgnoreColorFormatting)
				return false;

			return true;
		}

		public override int GetHashCode()
		{
			// Solid brushes hash by colour so that formats equal under the brush rule get equal
			// hashes; the flags are multiplied by 37, 113 and 217 (true hashes to 1) so they don't
			// cancel one another in the XOR.
			return Font.GetHashCode() ^
				(Brush is SolidBrush ? ((SolidBrush)Brush).Color.GetHashCode() : Brush.GetHashCode()) ^
				Angle.GetHashCode() ^
				HotkeyPrefix.GetHashCode() ^
				Formatted.GetHashCode() * 37 ^
				FilledBounds.GetHashCode() * 113 ^
				IgnoreColorFormatting.GetHashCode() * 217;
		}

		public Color Color
		{
			// Any brush that is not a SolidBrush, such as a gradient brush, gives Color.Empty.
			get { if (Brush is SolidBrush) return ((SolidBrush)Brush).Color; return Color.Empty; }
		}

	}
}
