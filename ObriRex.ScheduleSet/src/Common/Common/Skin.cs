/*
 * Declares the lookups a skin has to provide: an image, color, frame, per-state fill or untyped
 * fill, one for each target value. It holds no state; subclasses such as BlueSkin choose the
 * values and which targets they support.
 */
namespace ObriRex.ScheduleSet.Calendars.Common.Common
{
	using System.Drawing;
	using ObriRex.ScheduleSet.Calendars.Common.Elements;

	internal abstract class Skin
	{
		#region Ctors

		public Skin() : base()
		{
		}

		#endregion Ctors

		#region Public methods

		internal abstract Image GetImage(ImageTarget target);
		internal abstract Color GetColor(ColorTarget target);

		internal abstract Frame GetFrame(FrameTarget target);

		internal abstract StateDependentFill GetStateDependentFill(StateDependentFillTarget target);

		internal abstract object GetFill(FillTarget target);

		#endregion Public methods
	}
}
