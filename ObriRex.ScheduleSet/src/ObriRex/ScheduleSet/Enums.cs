using System;

namespace ObriRex.ScheduleSet {
    [Serializable]
    [Flags]
    enum BorderPosition {
        Top = 1,
        Bottom = 2,
        Left = 4,
        Right = 8,
        /// <summary>
        /// Composite values: BottomRight is Bottom | Right (2 + 8 = 10). All is every side (1 + 2 +
        /// 4 + 8 = 15).
        /// </summary>
        BottomRight = 10,
        All = 15
    }

    /// <summary>
    /// Specifies the BorderStyle of the different objects.
    /// </summary>
    [Serializable]
    public enum BorderStyle {
        None = 0,
        Solid = 1,
        Dot = 2,
        Double = 3
    }

    /// <summary>
    /// Specifies the gradient-fill styles for the calendar objects.
    /// </summary>
    [Serializable]
    public enum FillStyle {
        Flat = 0,
        VerticalFading = 1,
        HorizontalFading = 2,
        DiagonalBackward = 3,
        DiagonalForward = 4,
        VistaFading = 5,
        VerticalFading2 = 6,
        VerticalFading3 = 7
    }

    /// <summary>
    /// Specifies the shape of clock hands.
    /// </summary>
    [Serializable]
    public enum Shape {
        Classic = 0,
        Rounded = 1,
        Vista = 2,
        Chamfered = 3
    }

    /// <summary>
    /// Specifies the shape of the style for Today day and for selected dates.
    /// </summary>
    [Serializable]
    public enum UnderlineStyle {
        /// <summary>
        /// Starts at 1, so the default value 0 of an UnderlineStyle field matches no named member.
        /// </summary>
        Solid = 1,
        Dot = 2,
        Dash = 3,
        Tilde = 4
    }
}
