// Stand-in for the outside ShellIcons library (not available here): gives a file's icon by the
// means Mono has, Icon.ExtractAssociatedIcon, and a blank icon when that fails (for instance for a
// bare extension such as ".jpg", which names no file).
using System.Drawing;

namespace ShellIcons
{
    /// <summary>
    /// The icon found for a file.
    /// </summary>
    public class ShellIconInfo
    {
        public ShellIconInfo(Icon icon)
        {
            Icon = icon;
        }

        public Icon Icon { get; private set; }
    }

    public class ShellIcons
    {
        /// <summary>
        /// The icon of a file; when none can be had (a bare extension names no file), a blank icon
        /// of 16 pixels (small) or 32. The link overlay is not drawn by this stand-in.
        /// </summary>
        public static ShellIconInfo GetIconForFile(string fileName, bool smallIcon, bool linkOverlay)
        {
            int size = smallIcon ? 16 : 32;
            Icon icon = null;
            try
            {
                icon = Icon.ExtractAssociatedIcon(fileName);
            }
            catch (System.Exception)
            {
            }
            if (icon == null)
            {
                using (Bitmap blank = new Bitmap(size, size))
                    icon = Icon.FromHandle(blank.GetHicon());
            }
            return new ShellIconInfo(icon);
        }
    }
}
