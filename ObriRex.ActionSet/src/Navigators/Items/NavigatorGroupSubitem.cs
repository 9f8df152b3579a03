/*
 * Defines a navigator group entry that holds its own collection of child subitems and a set of
 * appearance settings. Each property setter stores the value and then raises a property-changed
 * notification with that property's name through the inherited OnPropertyChanged. The notification
 * is raised even when the new value equals the old one. The private ShouldSerializeForeColor,
 * ResetForeColor and ResetFlag methods follow the naming pattern that the Windows Forms designer
 * looks up by name.
 */
namespace ObriRex.ActionSet.Navigators.Items
{
    using ObriRex.ActionSet.Common;
    using ObriRex.ActionSet.Navigators.Collections;
    using System.ComponentModel;
    using System.Drawing;

    public class NavigatorGroupSubitem : NavigatorGroupBase
    {
        /// <summary>
        /// Every constructor creates this collection and passes this instance to it. Items has no
        /// setter, so the collection is never replaced.
        /// </summary>
        private NavigatorGroupSubitemCollection m_Items;
        private Color m_ForeColor = Color.Black;
        private NavigatorsFlag m_Flag = new NavigatorsFlag();
        private bool m_ShowPlusMinus = true;
        private FontStyle m_FontStyle;
        private bool m_ShowFlag;

        /// <summary>
        /// This constructor and the text constructor set the text and the small default icon
        /// themselves. The three-argument constructor hands text, image and expanded state to the
        /// base instead.
        /// </summary>
        public NavigatorGroupSubitem()
        {
            this.m_Items = new NavigatorGroupSubitemCollection(this);
            base.Text = "Navigator Subitem";
            // This writes the inherited image field directly, so no property-changed notification
            // is raised during construction.
            this.m_Image = VisualManager.Instance.GetImage(ImageTarget.NavigatorDefaultIconSmall);
        }

        public NavigatorGroupSubitem(string text)
        {
            this.m_Items = new NavigatorGroupSubitemCollection(this);
            base.Text = text;
            this.m_Image = VisualManager.Instance.GetImage(ImageTarget.NavigatorDefaultIconSmall);
        }

        public NavigatorGroupSubitem(string text, Image image, bool expanded) : base(text, image, expanded)
        {
            this.m_Items = new NavigatorGroupSubitemCollection(this);
        }

        /// <summary>
        /// ForeColor carries no DefaultValue attribute, so this method tells the designer to write
        /// it only when it differs from black, the field's initial value.
        /// </summary>
        private bool ShouldSerializeForeColor()
        {
            return (this.ForeColor != Color.Black);
        }

        private void ResetFlag()
        {
            // Going through the property setter means a reset also raises the Flag notification.
            this.Flag = new NavigatorsFlag();
        }

        private void ResetForeColor()
        {
            this.ForeColor = Color.Black;
        }

        /// <summary>
        /// The default of Regular matches the field's initial zero value, since FontStyle.Regular
        /// is 0.
        /// </summary>
        [DefaultValue(typeof(FontStyle), "Regular"), Category("Appearance")]
        public FontStyle FontStyle
        {
            get
            {
                return this.m_FontStyle;
            }
            set
            {
                this.m_FontStyle = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("FontStyle"));
            }
        }

        [Category("Appearance")]
        public NavigatorsFlag Flag
        {
            get
            {
                return this.m_Flag;
            }
            set
            {
                this.m_Flag = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Flag"));
            }
        }

        [Category("Appearance"), DefaultValue(false)]
        public bool ShowFlag
        {
            get
            {
                return this.m_ShowFlag;
            }
            set
            {
                this.m_ShowFlag = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ShowFlag"));
            }
        }

        [Category("Appearance")]
        public Color ForeColor
        {
            get
            {
                return this.m_ForeColor;
            }
            set
            {
                this.m_ForeColor = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ForeColor"));
            }
        }

        [DefaultValue(true), Category("Appearance")]
        public bool ShowPlusMinus
        {
            get
            {
                return this.m_ShowPlusMinus;
            }
            set
            {
                this.m_ShowPlusMinus = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("ShowPlusMinus"));
            }
        }

        /// <summary>
        /// Content visibility makes the designer serialize the items inside the collection, not
        /// assign a new collection, which Items could not accept without a setter.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Data")]
        public NavigatorGroupSubitemCollection Items
        {
            get
            {
                return this.m_Items;
            }
        }
    }
}
