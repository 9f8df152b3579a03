using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace ObriRex.EntrySet.Controls
{
	/// <summary>
	/// Draws parts of the system theme (visual styles) for the controls that follow it, such as
	/// SystemProgressBar.
	/// </summary>
	internal class ThemeFactory
	{
		private ThemeFactory()
		{
		}

		/// <summary>
		/// True when the application draws its controls with visual styles.
		/// </summary>
		public static bool VisualStylesEnabled
		{
			get { return Application.RenderWithVisualStyles; }
		}

		/// <summary>
		/// True when the operating system supports visual styles.
		/// </summary>
		public static bool VisualStylesSupported
		{
			get { return VisualStyleInformation.IsSupportedByOS; }
		}

		/// <summary>
		/// Draws one part of the themed progress bar into bounds, clipped to clip.
		/// </summary>
		public static void DrawProgressBar(Graphics g, Rectangle bounds, Rectangle clip, ProgressBarStates state, ProgressBarParts part)
		{
			if (bounds.Width <= 0 || bounds.Height <= 0)
				return;
			VisualStyleElement element;
			switch (part)
			{
				case ProgressBarParts.BarVert: element = VisualStyleElement.ProgressBar.BarVertical.Normal; break;
				case ProgressBarParts.Chunk: element = VisualStyleElement.ProgressBar.Chunk.Normal; break;
				case ProgressBarParts.ChunkVert: element = VisualStyleElement.ProgressBar.ChunkVertical.Normal; break;
				default: element = VisualStyleElement.ProgressBar.Bar.Normal; break;
			}
			if (!VisualStyleRenderer.IsElementDefined(element))
				return;
			new VisualStyleRenderer(element).DrawBackground(g, bounds, clip);
		}
	}
}
