/*
 * Frame whose four sides are bands of one-pixel lines, each line with its own colour, listed from
 * the outer edge inward. Border reports each side's thickness as its colour count, and Alter
 * builds a recoloured copy.
 */
namespace ObriRex.ActionSet.RibbonUI.Elements
{
	internal class MulticolorFrame : Frame, IAlterable
	{
        /// <summary>
        /// Shared zero-length array used for any side passed as null, so that side draws nothing
        /// and has zero thickness.
        /// </summary>
        private static System.Drawing.Color[] s_EmptyArray = new System.Drawing.Color[0];

        public readonly System.Drawing.Color[] LeftColors;
        public readonly System.Drawing.Color[] TopColors;
        public readonly System.Drawing.Color[] RightColors;
        public readonly System.Drawing.Color[] BottomColors;


        public MulticolorFrame(System.Drawing.Color[] leftColors, System.Drawing.Color[] topColors, System.Drawing.Color[] rightColors, System.Drawing.Color[] bottomColors)
        {
            LeftColors = leftColors ?? s_EmptyArray;
            TopColors = topColors ?? s_EmptyArray;
            RightColors = rightColors ?? s_EmptyArray;
            BottomColors = bottomColors ?? s_EmptyArray;
        }

        /// <summary>
        /// Applies fn to every colour on every side and returns a new frame; this instance is left
        /// as it is.
        /// </summary>
        public object Alter(Common.ColorFunction fn)
        {
            System.Drawing.Color[] left = new System.Drawing.Color[LeftColors.Length];
            System.Drawing.Color[] top = new System.Drawing.Color[TopColors.Length];
            System.Drawing.Color[] right = new System.Drawing.Color[RightColors.Length];
            System.Drawing.Color[] bottom = new System.Drawing.Color[BottomColors.Length];
            
            for(int i=0;i<left.Length;i++)
                left[i] = fn(LeftColors[i]);
            
            for(int i=0;i<top.Length;i++)
                top[i] = fn(TopColors[i]);

            for(int i=0;i<right.Length;i++)
                right[i] = fn(RightColors[i]);

            for(int i=0;i<bottom.Length;i++)
                bottom[i] = fn(BottomColors[i]);

            return new MulticolorFrame(left,top,right,bottom);
        }

        /// <summary>
        /// Line i of a side is drawn i pixels in from that edge; two left colours on a rect at x 0
        /// fill columns 0 and 1, and right lines start at Right-1. Top and bottom are drawn after
        /// left and right, so their colours cover the corners.
        /// </summary>
        public override void Draw(System.Drawing.Graphics gr, System.Drawing.Rectangle rect)
        {
            for (int i = 0; i < LeftColors.Length; i++)
            {
                using (System.Drawing.Pen pen = new System.Drawing.Pen(LeftColors[i]))
                    gr.DrawLine(pen, rect.Left + i, rect.Top, rect.Left + i, rect.Bottom);
            }
            for (int i = 0; i < RightColors.Length; i++)
            {
                using (System.Drawing.Pen pen = new System.Drawing.Pen(RightColors[i]))
                    gr.DrawLine(pen, rect.Right - i - 1, rect.Top, rect.Right - i - 1, rect.Bottom);
            }
            for (int i = 0; i < TopColors.Length; i++)
            {
                using (System.Drawing.Pen pen = new System.Drawing.Pen(TopColors[i]))
                    gr.DrawLine(pen, rect.Left, rect.Top + i, rect.Right, rect.Top + i);
            }
            for (int i = 0; i < BottomColors.Length; i++)
            {
                using (System.Drawing.Pen pen = new System.Drawing.Pen(BottomColors[i]))
                    gr.DrawLine(pen, rect.Left, rect.Bottom - i - 1, rect.Right, rect.Bottom - i - 1);
            }
        }

        public override Common.Padding Border
        {
            get
            {
                return new Common.Padding(LeftColors.Length,
                    TopColors.Length,
                    RightColors.Length,
                    BottomColors.Length);
            }
        }

	}
}
