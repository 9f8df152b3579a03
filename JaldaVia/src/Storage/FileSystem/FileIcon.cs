/*
 * Turns a file extension into a bitmap of the shell icon for that file type; input without a dot,
 * like "jpg", is trimmed and prefixed to ".jpg" before the lookup.
 */
using System;
using System.Linq;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using ShellIcons;

namespace JaldaVia.Storage.FileSystem
{
    internal sealed class FileIcon
    {

        public static System.Drawing.Image getIconForExtension(string fileextension)
        {
            if (!fileextension.Contains("."))
                fileextension = ("." + fileextension.Trim());

            var iconContainer = ShellIcons.ShellIcons.GetIconForFile(fileextension, true, false);
            return iconContainer.Icon.ToBitmap();
        }


    }
}
