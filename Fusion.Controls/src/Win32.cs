using System;
using System.Runtime.InteropServices;
using System.Drawing;

namespace Fusion.Controls
{
    public class Win32
    {
        /// <summary>
        /// Field order and sizes must match the native shell structure; 260 and 80 are the fixed
        /// character buffers for display and type names.
        /// </summary>
        private struct SHFILEINFO
        {
            public IntPtr hIcon;
            public IntPtr iIcon;
            public UInt32 dwAttributes;	/// out: The value of SFGAO_ flags. Only those specified.
                                    /// in: The value of the SFGAO_ flags to retrieve.
                                    /// If SHGFI_ATTR_SPECIFIED (SHGFI_ATTRIBUTES) is not specified, all the SFGAO_ bits are returned.
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public String szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public String szTypeName;
        };

        const UInt32 SHGFI_ICON = 0x0000000100;     // get icon
        const UInt32 SHGFI_LARGEICON = 0x000000000; // get large icon
        const UInt32 SHGFI_SMALLICON = 0x000000001; // get small icon
        const UInt32 SHGFI_DISPLAYNAME = 0x000000200; // get display name
        const UInt32 SHGFI_TYPENAME = 0x000000400; // get type name
        const UInt32 SHGFI_ATTRIBUTES = 0x000000800; // get attributes
        const UInt32 SHGFI_ICONLOCATION = 0x000001000; // get icon location
        const UInt32 SHGFI_EXETYPE = 0x000002000; // return exe type 
        const UInt32 SHGFI_SYSICONINDEX = 0x000004000; // get system icon index
        const UInt32 SHGFI_LINKOVERLAY = 0x000008000; // put a link overlay on icon 
        const UInt32 SHGFI_SELECTED = 0x000010000; // show icon in selected state 
        const UInt32 SHGFI_ATTR_SPECIFIED = 0x000020000; // get only specified attributes
        const UInt32 SHGFI_OPENICON = 0x000000002; // get open icon
        const UInt32 SHGFI_SHELLICONSIZE = 0x000000004; // get shell size icon
        const UInt32 SHGFI_PIDL = 0x000000008; 
        const UInt32 SHGFI_USEFILEATTRIBUTES = 0x000000010; // use passed dwFileAttribute

        [DllImport("shell32.dll", EntryPoint = "SHGetFileInfo")]
        static extern IntPtr SHGetFileInfo(string pszPath, UInt32 dwFileAttributes, ref SHFILEINFO psfi, uint cbSizeFileInfo, uint uFlags);

        [DllImport("user32.dll", SetLastError = true)]
        static extern bool DestroyIcon(IntPtr hIcon);

        public static Icon GetIcon(string FileName)
        {
            if (FileName == null
                || FileName.Length == 0)
            {
                throw new ArgumentNullException();
            }

            SHFILEINFO shinfo = new SHFILEINFO();

            // Asks for the small icon, with a shortcut overlay where the path is a link; combined
            // value is 0x100|0x1|0x800|0x1000|0x8000 = 0x9901.
            uint flags = SHGFI_ICON | SHGFI_SMALLICON | SHGFI_ATTRIBUTES | SHGFI_ICONLOCATION | SHGFI_LINKOVERLAY;

            // Get the icon
            IntPtr result;
            try
            {
                result = SHGetFileInfo(FileName, 0, ref shinfo, (uint)Marshal.SizeOf(shinfo), flags);
            }
            catch (TypeLoadException)
            {
                // Mono has no shell32: a file's associated icon, none for a folder.
                return System.IO.File.Exists(FileName) ? System.Drawing.Icon.ExtractAssociatedIcon(FileName) : null;
            }

            // The shell leaves hIcon zero when it finds no icon, so callers must handle null.
            if (shinfo.hIcon == IntPtr.Zero)
            {
                return null;
            }

            // The returned Icon owns a copy of the shell's handle; the shell's handle is destroyed here.
            Icon icon = (Icon)System.Drawing.Icon.FromHandle(shinfo.hIcon).Clone();
            DestroyIcon(shinfo.hIcon);
            return icon;
        }
    }
}
