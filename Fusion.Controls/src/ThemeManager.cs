namespace Fusion.Controls
{
    /// <summary>
    /// One shared place for the theme the themed controls paint with; with no CurrentTheme they
    /// keep their plain look.
    /// </summary>
    public class ThemeManager
    {
        #region Class

        private static ThemeManager _Instance = null;

        public static ThemeManager Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new ThemeManager();
                }

                return _Instance;
            }
        }

        #endregion

        #region Properties

        private Theme _CurrentTheme = null;

        public Theme CurrentTheme
        {
            get { return _CurrentTheme; }
            set { _CurrentTheme = value; }
        }

        #endregion
    }
}
