/*
 * Shows one asset as a 64x64 thumbnail next to three labels, and lets the user toggle it selected.
 * Populate stores the asset, picks the image by asset type and fills the labels. A click on the
 * control or on any child control flips Selected. The Selected setter raises ItemSelected and
 * invalidates, so OnPaintBackground draws or drops the highlight.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Fusion.Controls
{
    [LicenseProviderAttribute(typeof(SerialLicenceProvider))]
    public partial class AssetPreviewControl : UserControl
    {
        public delegate void OnItemSelected(AssetPreviewControl control);

        /// <summary>
        /// Backing delegate for ItemSelected; it stays null until a handler is added.
        /// </summary>
        OnItemSelected _ItemSelected;

        IObject _Asset = null;
        License _License;
        bool _Selected;

        public event OnItemSelected ItemSelected
        {
            // Synchronized locks on this instance, so concurrent subscribers cannot lose each
            // other through the non-atomic +=.
            [DebuggerStepThrough()]
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add
            {
                _ItemSelected += value;
            }

            [DebuggerStepThrough()]
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove
            {
                _ItemSelected -= value;
            }
        }

        public IObject Asset
        {
            [DebuggerStepThrough()]
            get
            {
                return _Asset;
            }
        }

        /// <summary>
        /// LicenseManager.Validate throws LicenseException when the provider grants no licence, so
        /// construction fails.
        /// </summary>
        public AssetPreviewControl()
        {
            InitializeComponent();

            //We must instance the license
            _License = LicenseManager.Validate(typeof(AssetPreviewControl), this);
        }


        /// <summary>
        /// A null asset throws before any state changes. For types other than Texture and Model,
        /// the image is left as it was: the designer placeholder, or the previous asset's image.
        /// </summary>
        public virtual void Populate(IObject asset)
        {

            if (asset == null)
            {
                throw new ArgumentNullException();
            }

            _Asset = asset;

            switch (asset.Type)
            {
                case AssetType.Texture:
                    AssetPreview.Image = Properties.Resources.TextureAssetInBrowser;
                    break;

                case AssetType.Model:
                    AssetPreview.Image = Properties.Resources.ModelAssetInBrowser;
                    break;
            }

            // Textures replace the placeholder with their own rendering; the cast throws
            // InvalidCastException if the object is not an IAsset.
            if (asset.Type == AssetType.Texture)
            {
                var bitmap = (Image)((IAsset)asset).ToImage();
                AssetPreview.Image = bitmap;
            }

            AssetName.Text = asset.Name;
            AssetDescription.Text = "No description";
            AssetSize.Text = asset.GetType().ToString();

        }
        #region Control events
        public bool Selected
        {
            [DebuggerStepThrough()]
            get
            {
                return _Selected;
            }

            [DebuggerStepThrough()]
            set
            {
                // The event fires on every assignment, even when the value is unchanged.
                _Selected = value;

                if(_ItemSelected != null)
                {
                    _ItemSelected(this);
                }

                Invalidate();
            }
        }     

        private void AssetPreviewControl_Load(object sender, EventArgs e)
        {
        }

        private void AssetPreviewControl_SizeChanged(object sender, EventArgs e)
        {
            // Height is pinned so the 64px image and the labels at y 3, 23 and 43 fit; width stays
            // free. The nested SizeChanged this raises sets the same value again.
            Height = 70;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            Rectangle area = ClientRectangle;

            if (Selected)
            {
                LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, Color.FromArgb(247, 251, 253), Color.FromArgb(231, 245, 252), 90);
                e.Graphics.FillRectangle(brush, area);

                // DrawRectangle covers width+1 pixels, so shrinking keeps the right and bottom
                // border inside the client area: 317x70 becomes a border spanning 0..316.
                area.Width -= 1;
                area.Height -= 1;

                Pen pen = new Pen(Color.FromArgb(222, 242, 250));
                pen.DashStyle = DashStyle.Dot;
                e.Graphics.DrawRectangle(pen, area);
            }
        }

        private void AssetPreviewControl_MouseDown(object sender, MouseEventArgs e)
        {
            Selected = !Selected;
        }

        private void AssetName_Click(object sender, EventArgs e)
        {
            Selected = !Selected;
        }

        private void AssetDescription_Click(object sender, EventArgs e)
        {
            Selected = !Selected;
        }

        private void AssetSize_Click(object sender, EventArgs e)
        {
            Selected = !Selected;
        }

        private void AssetPreview_Click(object sender, EventArgs e)
        {
            Selected = !Selected;
        }
        #endregion
    }
}
