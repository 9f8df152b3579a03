/*
 * Holds a band's child item collection and the colour of its pane. It raises PropertyChanged when
 * the colour changes.
 */
using System.ComponentModel;
using System.Drawing;
using ObriRex.ActionSet.Common;
using ObriRex.ActionSet.Navigators.Collections;

namespace ObriRex.ActionSet.Navigators.Items
{
    /// <summary>
    /// A top-level navigator group (band): the items listed under it and the colour its pane is
    /// filled with.
    /// </summary>
    public class NavigatorGroup : NavigatorGroupBase
    {
        private NavigatorGroupItemCollection m_Items;
        /// <summary>
        /// White unless set; ShouldSerializeBackColor and ResetBackColor compare against this same
        /// value.
        /// </summary>
        private Color m_BackColor = Color.White;

        public NavigatorGroup()
        {
            // The collection is built with this group as its owner.
            m_Items = new NavigatorGroupItemCollection(this);
            m_Image = VisualManager.Instance.GetImage(ImageTarget.NavigatorGroupDefaultIconLarge);
            Text = "Navigator Group";
        }

        public NavigatorGroup(string text)
            : this()
        {
            Text = text;
        }

        [Category("Data")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NavigatorGroupItemCollection Items
        {
            get { return m_Items; }
        }

        [Category("Appearance")]
        public Color BackColor
        {
            get { return m_BackColor; }
            set
            {
                m_BackColor = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BackColor"));
            }
        }

        /// <summary>
        /// This pair follows the designer naming convention. BackColor is written to designer code
        /// only when it differs from White, and the reset goes through the setter so
        /// PropertyChanged is still raised.
        /// </summary>
        private bool ShouldSerializeBackColor()
        {
            return m_BackColor != Color.White;
        }

        private void ResetBackColor()
        {
            BackColor = Color.White;
        }
    }
}
