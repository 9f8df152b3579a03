using System.Drawing;
using System.Windows.Forms;

namespace ObriRex.EntrySet.Lists
{
	// Represents a background with a border and appearance-specific background.
	internal abstract class Background
	{
		public Background()
		{
		}

		// Paint the background in the specified area.
		// <remarks>Border should be painted within the area.</remarks>
		public abstract void Paint(Graphics gr, Rectangle rect, ControlState state);

		// Gets the thickness of the background border.
		public virtual Padding Border
		{
			get {
				return new Padding(0);
			}
		}
	}

	// Represents a background with FillObject instances for each appearance.
	internal class FillObjectBackground : Background
	{
		private object m_default;
		private object m_disabled;
		private object m_hovered;
		private object m_pushed;

		/// <summary>
		/// m_disabled stays null here, so the Disabled state paints a null fill object.
		/// </summary>
		public FillObjectBackground()
			: base()
		{
			m_default =			Color.White;
			m_hovered =			Color.Silver;
			m_pushed =			Color.Gray;
		}

		public FillObjectBackground(FillTarget fillTarget, object hov, object pushed)
			: base()
		{
			m_default =			VisualManager.Instance.GetFill(fillTarget);
			m_disabled =		VisualManager.Instance.GetFillDisabled(fillTarget);
			m_hovered =			hov;
			m_pushed =			pushed;
		}

		public FillObjectBackground(object def, object hov, object pushed)
			: base()
		{
			m_default =			def;
			// The disabled fill is derived from the default fill through AlterObject.
			m_disabled =		VisualManager.Instance.AlterObject(m_default, 0, 0);
			m_hovered =			hov;
			m_pushed =			pushed;
		}

		public override void Paint(Graphics gr, Rectangle rect, ControlState state)
		{
			switch (state)
			{
				case ControlState.Disabled:
					DrawUtils.DrawFillObject(gr, m_disabled, rect);
					break;

				case ControlState.Hovered:
					DrawUtils.DrawFillObject(gr, m_hovered, rect);
					break;

				case ControlState.Pushed:
					DrawUtils.DrawFillObject(gr, m_pushed, rect);
					break;

				case ControlState.Default:
				// Any unlisted state, including combined flag values, paints the default fill.
				default:
					DrawUtils.DrawFillObject(gr, m_default, rect);
					break;
			}
		}
	}
}
