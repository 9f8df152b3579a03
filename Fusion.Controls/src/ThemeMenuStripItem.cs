/*
 * Paints a themed menu item itself from its own Paint event. The background takes the shared
 * ThemeManager's hover or normal colour, and the item's image is drawn as an icon. Text and
 * shortcut then get a one-pixel shadow, and a submenu arrow is added where needed. With no current
 * theme the handler draws nothing. Top-level items, those with no OwnerItem, get centred text and
 * a bottom border line, while dropdown items start their text at a fixed 28-pixel indent.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using Fusion.Controls;
using Fusion.Controls.Properties;

namespace Fusion.Controls
{
	[LicenseProvider(typeof(SerialLicenceProvider))]
	public class ThemeMenuStripItem : ToolStripMenuItem
	{
		License _License;

		public ThemeMenuStripItem()
		    : base()
		{
			InitializeComponent();
					
			_License = LicenseManager.Validate(typeof(ThemeMenuStripItem), this);
		}

		private void ThemeMenuStripItem_Paint(object sender, PaintEventArgs e)
		{
			if (ThemeManager.Instance.CurrentTheme == null) return;
			if (Selected)
				e.Graphics.FillRectangle(new SolidBrush(ThemeManager.Instance.CurrentTheme.BackColorHover),
					e.ClipRectangle);
			else
				e.Graphics.FillRectangle(new SolidBrush(ThemeManager.Instance.CurrentTheme.BackColor),
					e.ClipRectangle);

			Bitmap b = (Bitmap)Image;
			if (b != null)
			{
				// GetHicon creates a new unmanaged handle that Icon.FromHandle does not own, so
				// disposing the Icon leaves it alive until DestroyIcon frees it.
				IntPtr hIcon = b.GetHicon();
				using (Icon icon = Icon.FromHandle(hIcon))
					e.Graphics.DrawIcon(icon, 4, (this.Height - b.Height) / 2);
				try
				{
					DestroyIcon(hIcon);
				}
				catch (TypeLoadException)
				{
					// Mono has no DestroyIcon; there the handle is not freed.
				}
			}

			if (OwnerItem == null)
			{
				e.Graphics.DrawLine(new Pen(ThemeManager.Instance.CurrentTheme.BackColorBottom, 1),
					0, e.ClipRectangle.Height - 1, e.ClipRectangle.Width, e.ClipRectangle.Height - 1);
				SizeF size = e.Graphics.MeasureString(Text, Font);
				DrawString(e.Graphics, (this.Width - (int)(size.Width)) / 2, (this.Height - (int)size.Height) / 2,
					Font, Text,
					ThemeManager.Instance.CurrentTheme.ForeColor,
					ThemeManager.Instance.CurrentTheme.ForeColorShadow);
			}
			else
			{
				SizeF size = e.Graphics.MeasureString(Text, Font);
				DrawString(e.Graphics, 28, (this.Height - (int)size.Height) / 2, Font, Text, 
					ThemeManager.Instance.CurrentTheme.ForeColor,
					ThemeManager.Instance.CurrentTheme.ForeColorShadow);
			}

			if (ShortcutKeyDisplayString != null)
			{
				SizeF size = e.Graphics.MeasureString(ShortcutKeyDisplayString, Font);
				// Right-aligned so the text ends 22 pixels from the right edge, where the submenu
				// arrow column begins.
				DrawString(e.Graphics, this.Width - 22 - (int)size.Width, (this.Height - (int)size.Height) / 2, Font, ShortcutKeyDisplayString,
					ThemeManager.Instance.CurrentTheme.ForeColor,
					ThemeManager.Instance.CurrentTheme.ForeColorShadow);
			}

			// Top-level items never get the arrow, even when they have dropdown items.
			if (HasDropDownItems && OwnerItem != null)
			{
				Bitmap bmp = Resources.HasDropDownItems;
				e.Graphics.DrawImage(bmp, this.Width - 22, (this.Height - bmp.Height) / 2);
			}
		}

		[DllImport("user32.dll")]
		private static extern bool DestroyIcon(IntPtr hIcon);

		private static void DrawString(Graphics g, int x, int y, Font font, string text, Color color, Color shadowColor)
		{
			StringFormat format = new StringFormat();
			// Show makes an ampersand mnemonic render as an underline rather than a literal
			// character.
			format.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			// The shadow is drawn first, one pixel right and down, so the main text lands on top
			// of it.
			g.DrawString(text, font, new SolidBrush(shadowColor), x + 1, y + 1, format);
			g.DrawString(text, font, new SolidBrush(color), x, y, format);
			g.SmoothingMode = SmoothingMode.Default;
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		/// <summary>
		/// Called from the constructor before the licence check, so the Paint handler is attached
		/// even if validation then throws.
		/// </summary>
		private void InitializeComponent()
		{
			this.Paint += new PaintEventHandler(ThemeMenuStripItem_Paint);
		}
	}
}
