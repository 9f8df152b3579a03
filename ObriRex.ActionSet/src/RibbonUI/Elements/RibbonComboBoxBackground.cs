/*
 * Paints a combo box background. The base class fills it from the ComboBoxBackgroundDef target,
 * with white for hover and push. A one-pixel frame is then drawn in the theme's frame colour, or
 * its disabled variant when disabled.
 */
#region Using directives

using System.Drawing;
using ObriRex.ActionSet.Common;

#endregion

namespace ObriRex.ActionSet.RibbonUI.Elements
{
	internal class RibbonComboBoxBackground : FillObjectBackground
	{
		private Color m_frameColor;

		private Color m_frameColorDisabled;

		public RibbonComboBoxBackground()
			: base (FillTarget.ComboBoxBackgroundDef, Color.White, Color.White)
		{
			m_frameColor = VisualManager.Instance.GetColor(ColorTarget.ComboBoxFrame);
			m_frameColorDisabled = VisualManager.Instance.GetColorDisabled(ColorTarget.ComboBoxFrame);
		}

		public override void Paint(System.Drawing.Graphics gr, System.Drawing.Rectangle rect, ControlState state)
		{
			base.Paint(gr, rect, state);

			System.Drawing.Pen pen = null;

			if (state != ControlState.Disabled)
				pen = new System.Drawing.Pen(m_frameColor);
			else
				pen = new System.Drawing.Pen(m_frameColorDisabled);
			
			// The size shrinks by 1 because DrawRectangle outlines one pixel past the size; a
			// 100×20 rectangle gets its frame on columns 0 to 99 and rows 0 to 19.
			gr.DrawRectangle(pen, new System.Drawing.Rectangle(rect.Location, rect.Size - new System.Drawing.Size(1, 1)));
			pen.Dispose();
		}

		/// <summary>
		/// The one-pixel border matches the frame width drawn in Paint.
		/// </summary>
		public override Padding Border
		{
			get
			{
				return new Padding(1);
			}
		}
	}
}
