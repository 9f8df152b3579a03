/*
 * Carries a color to color change handlers as both an RGB and an HSV value, using
 * ColorManagerWheel's nested types. Both values are set once in the constructor and exposed
 * through getters only, so handlers see the pair the raiser supplied.
 */
using System;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Drawing2D;

using ObriRex.ScheduleSet.Calendars.Common.Events;

namespace  ObriRex.ScheduleSet.Design {
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    class ColorChangedEventArgs : EventArgs {
        private ColorManagerWheel.RGB mRGB;
        private ColorManagerWheel.HSV mHSV;

        public ColorChangedEventArgs(ColorManagerWheel.RGB RGB, ColorManagerWheel.HSV HSV) {
            mRGB = RGB;
            mHSV = HSV;
        }
        public ColorManagerWheel.RGB RGB {
            get { return mRGB; }
        }
        public ColorManagerWheel.HSV HSV {
            get { return mHSV; }
        }
    }
}
