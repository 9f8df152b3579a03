/*
 * Maps each skin target to one fixed image, color, frame or fill, with a switch per target kind;
 * any target value without a case throws ArgumentException. Most images are fetched from
 * ImageStore.Instance by string key. The two navigator arrows are instead built by calling
 * GetImage again for the collapse arrow and rotating the result. StateDependentFill, ImageFrame
 * and the empty Bitmap are newly constructed on every call. Several targets deliberately share a
 * key, so changing one image can change several controls.
 */
#region Using Directives

using System.Drawing;
using System.Drawing.Drawing2D;
using ObriRex.ScheduleSet.Calendars.Common.Elements;

#endregion

namespace ObriRex.ScheduleSet.Calendars.Common.Common
{
		/// <summary>
		/// Implements every abstract lookup of Skin with constant values and keeps no fields, so
		/// each result depends only on the target passed in.
		/// </summary>
		internal class BlueSkin : Skin
		{
			#region Ctors

			public BlueSkin() : base()
			{
			}

			#endregion Ctors

			#region methods

			internal override Image GetImage(ImageTarget target)
			{
				switch (target)
				{
					case ImageTarget.Empty:
						// Empty gets a new 1x1 bitmap instead of null, so this target still yields
						// a usable Image.
						return new Bitmap(1, 1);
					case ImageTarget.ScrollBarDown:
						return ImageStore.Instance.GetImage("vScrollDownImage");
					case ImageTarget.ScrollBarLeft:
						return ImageStore.Instance.GetImage("hScrollLeftImage");
					case ImageTarget.ScrollBarRight:
						return ImageStore.Instance.GetImage("hScrollRightImage");
					case ImageTarget.ScrollBarUp:
						return ImageStore.Instance.GetImage("vScrollUpImage");
					case ImageTarget.AccessNavigatorCollapseArrow:
						return ImageStore.Instance.GetImage("accessNav_collapseArrow");
					case ImageTarget.NavigatorMinimizeArrow:
						// Recurses once into the AccessNavigatorCollapseArrow case, so both
						// navigator arrows follow whatever that key holds; only the bool given to
						// RotateImage separates minimize (false) from restore (true).
						return DrawUtils.RotateImage(GetImage(ImageTarget.AccessNavigatorCollapseArrow), false);
					case ImageTarget.NavigatorRestoreArrow:
						return DrawUtils.RotateImage(GetImage(ImageTarget.AccessNavigatorCollapseArrow), true);
					case ImageTarget.MonthSelectorButton:
						return ImageStore.Instance.GetImage("monthSelectorButton");
					case ImageTarget.NavigationBarPageUp:
						return ImageStore.Instance.GetImage("vScrollPageUpImage");
					// NavigationBarUp and NavigationBarDown reuse the same keys as ScrollBarUp and
					// ScrollBarDown.
					case ImageTarget.NavigationBarUp:
						return ImageStore.Instance.GetImage("vScrollUpImage");
					case ImageTarget.NavigationBarDown:
						return ImageStore.Instance.GetImage("vScrollDownImage");
					case ImageTarget.NavigationBarPageDown:
						return ImageStore.Instance.GetImage("vScrollPageDownImage");
					// A newly added ImageTarget value needs its own case here, or calls for it
					// land in this throw.
					default:
						throw new System.ArgumentException("Unknown ButtonImageKind.");
				}
			}

			/// <summary>
			/// Only three ColorTarget values are mapped; every other value throws.
			/// </summary>
			internal override Color GetColor(ColorTarget target)
			{
				switch (target)
				{
					case ColorTarget.FormFrame:
						return Color.FromArgb(59, 90, 130);
					case ColorTarget.ForeColor:
						return Color.FromArgb(29, 29, 130);
					case ColorTarget.AccessNavigatorBandText:
						return Color.FromArgb(21, 66, 139);
					default:
						throw new System.ArgumentException("Unknown LineTarget.");
				}
			}

			internal override Frame GetFrame(FrameTarget target)
			{
				switch (target)
				{
					case FrameTarget.MultiFaceButton:
						// The only frame target; it uses the hovered horizontal arrow key with
						// false as the second argument, whereas GetFill builds frames with true.
						return new ImageFrame("hScrollHov_Arrow", false);
					default:
						throw new System.ArgumentException("Unknown FrameTarget.");
				}
			}

			internal override StateDependentFill GetStateDependentFill(StateDependentFillTarget target)
			{
				// Each case builds a new fill with one entry per ControlState: Default, Hovered
				// and Pushed.
				StateDependentFill fill;
				switch (target)
				{
					case StateDependentFillTarget.NavigatorTitleBtn:
						fill = new StateDependentFill();
						// Default is registered as null, while Hovered and Pushed get vertical
						// two-color gradients.
						fill.AddState(ControlState.Default, null);
						fill.AddState(ControlState.Hovered, new GradientBrushDescriptor(Color.FromArgb(255, 211, 87), Color.FromArgb(255, 233, 155), LinearGradientMode.Vertical));
						fill.AddState(ControlState.Pushed, new GradientBrushDescriptor(Color.FromArgb(255, 171, 63), Color.FromArgb(254, 225, 123), LinearGradientMode.Vertical));
						return fill;
					case StateDependentFillTarget.NavigatorMinimizedHeaderBg:
						fill = new StateDependentFill();
						fill.AddState(ControlState.Default, Color.FromArgb(213, 228, 242));
						fill.AddState(ControlState.Hovered, Color.FromArgb(255, 233, 155));
						fill.AddState(ControlState.Pushed, Color.FromArgb(255, 171, 63));
						return fill;
					// MultiFaceButton registers the same three solid colors as
					// NavigatorMinimizedHeaderBg.
					case StateDependentFillTarget.MultiFaceButton:
						fill = new StateDependentFill();
						fill.AddState(ControlState.Default, Color.FromArgb(213, 228, 242));
						fill.AddState(ControlState.Hovered, Color.FromArgb(255, 233, 155));
						fill.AddState(ControlState.Pushed, Color.FromArgb(255, 171, 63));
						return fill;
					case StateDependentFillTarget.MonthNavigatorArrow:
						fill = new StateDependentFill();
						// Values within one fill can differ in kind: Default and Hovered are image
						// frames, while Pushed is a plain color.
						fill.AddState(ControlState.Default, new ImageFrame("vScrollDef_Arrow", true));
						fill.AddState(ControlState.Hovered, new ImageFrame("vScrollHov_Arrow", true));
						fill.AddState(ControlState.Pushed, Color.FromArgb(255, 171, 63));
						return fill;
					default:
						throw new System.ArgumentException("Unknown StateDependentFillTarget.");
				}
			}

			/// <summary>
			/// The return type is object, but every case here returns a new ImageFrame built with
			/// true as its second argument.
			/// </summary>
			internal override object GetFill(FillTarget target)
			{
				switch (target)
				{
					case FillTarget.HScrollBarArrowDef:
						return new ImageFrame("hScrollDef_Arrow", true);
					case FillTarget.HScrollBarArrowHov:
						return new ImageFrame("hScrollHov_Arrow", true);
					case FillTarget.HScrollBarThumbDef:
						return new ImageFrame("hScrollDef_Thumb", true);
					case FillTarget.HScrollBarThumbHov:
						return new ImageFrame("hScrollHov_Thumb", true);
					case FillTarget.VScrollBarArrowDef:
						return new ImageFrame("vScrollDef_Arrow", true);
					case FillTarget.VScrollBarArrowHov:
						return new ImageFrame("vScrollHov_Arrow", true);
					case FillTarget.VScrollBarThumbDef:
						return new ImageFrame("vScrollDef_Thumb", true);
					case FillTarget.VScrollBarThumbHov:
						return new ImageFrame("vScrollHov_Thumb", true);
					// Navigation bar arrows reuse the vertical scrollbar arrow keys for both the
					// default and hovered states.
					case FillTarget.NavigationBarArrowDef:
						return new ImageFrame("vScrollDef_Arrow", true);
					case FillTarget.NavigationBarArrowHov:
						return new ImageFrame("vScrollHov_Arrow", true);
					default:
						throw new System.ArgumentException("Unknown FillTarget.");
				}
			}

			#endregion methods
		}
}
