/*
 * Attaches a licence provider to two themed WinForms controls, a menu strip separator and a tree
 * view. Each control's constructor calls LicenseManager.Validate, which reaches GetLicense. At
 * design time a licence is granted only when a registry subkey under the local machine hive
 * exists, while at run time one is always returned. Both controls take colours from the shared
 * ThemeManager instance and skip theming when its current theme is null.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Fusion.Controls
{
    internal class SerialLicenceProvider : LicenseProvider
    {
        #region LicenceProvider Members

        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            // Only design-time use is checked; every other usage mode falls through to an
            // unconditional runtime licence.
            if (context.UsageMode == LicenseUsageMode.Designtime)
            {
                return new DesignTimeLicense(type);
            }
            return new RuntimeLicense(type);
        }
        #endregion

        #region Private Classes

        internal class RuntimeLicense : License
        {
            private Type _Type;
            public RuntimeLicense(Type t)
            {
                if (t == null)
                {
                    throw new NullReferenceException("The licensed type reference may not be null.");
                }
                _Type = t;
            }
            public override string LicenseKey
            {
                get
                {
                    // The key is the licensed type's GUID, so every instance of the same type
                    // reports the same key.
                    return _Type.GUID.ToString();
                }
            }

            public override void Dispose()
            {
            }
        }
        internal class DesignTimeLicense : License
        {
            private Type _Type;

            public DesignTimeLicense(Type t)
            {

                if (t == null)
                {
                    throw new NullReferenceException("The licensed type reference may not be null.");
                }
                _Type = t;
                try
                {
                    // When the subkey is absent OpenSubKey returns null, so Close throws and the
                    // catch turns that into a LicenseException for the type, which fails
                    // validation.
                    RegistryKey licenseKey = Registry.LocalMachine.OpenSubKey(@"Software\Mideria\Serial");
                    licenseKey.Close();
                }
                catch (Exception)
                {
                    throw new LicenseException(t);
                }
            }
            public override string LicenseKey
            {
                get
                {
                    return _Type.GUID.ToString();
                }
            }
            public override void Dispose()
            {
            }
        }
        #endregion
    }
    [LicenseProvider(typeof(SerialLicenceProvider))]
    public class ThemeMenuStripSeparator : ToolStripSeparator
    {

        private License _License;
        public ThemeMenuStripSeparator()
        {
            InitializeComponent();
            // Validation runs after the Paint handler is attached; a LicenseException raised at
            // design time propagates out of this constructor.
            _License = LicenseManager.Validate(typeof(ThemeMenuStripSeparator), this);
        }

        private void CustomMenuStripSeparator_Paint(object sender, PaintEventArgs e)
        {
            if (ThemeManager.Instance.CurrentTheme == null) { return; }
            e.Graphics.FillRectangle(new SolidBrush(ThemeManager.Instance.CurrentTheme.BackColor), e.ClipRectangle);
            float x, y, x1, y1;
            x = e.ClipRectangle.Left + 10;
            x1 = e.ClipRectangle.Right - 10;
            // The line sits at the vertical middle of the clip rectangle, inset 10 pixels on each
            // side; for a clip at left 0, top 0, 100 wide and 9 high, integer division gives y = 4
            // and the line runs from x 10 to 90.
            y = y1 = e.ClipRectangle.Top + (e.ClipRectangle.Height / 2);
            e.Graphics.DrawLine(new Pen(ThemeManager.Instance.CurrentTheme.BackColorHover), x, y, x1, y1);
            // The second line is drawn one pixel up and left in the bottom colour, giving a
            // two-tone edge.
            e.Graphics.DrawLine(new Pen(ThemeManager.Instance.CurrentTheme.BackColorBottom), x - 1, y - 1, x1 - 1, y1 - 1);

        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Paint += new PaintEventHandler(CustomMenuStripSeparator_Paint);
        }
    }

    [ToolboxBitmap(@"E:\Mideria\Projects\Apps\Fusion\Fusion.Controls\Resources\ToolboxThemeTreeView.bmp"), LicenseProvider(typeof(SerialLicenceProvider))]
    public class ThemeTreeView : TreeView
    {

        private License _License;
        public ThemeTreeView()
        {
            InitializeComponent();
            _License = LicenseManager.Validate(typeof(ThemeTreeView), this);
            if (ThemeManager.Instance.CurrentTheme == null) { return; }
            // Without a current theme the tree view keeps its default background colour.
            this.BackColor = ThemeManager.Instance.CurrentTheme.BackColorHover;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }
    }
}
