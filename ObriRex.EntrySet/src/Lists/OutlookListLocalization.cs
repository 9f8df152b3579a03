/*
 * Groups the localization objects for the filter row, filter menu, total row and list navigator
 * row, and re-raises each child's OnInvalidate as its own event, so one subscriber here hears
 * about a change anywhere below. The constructor creates all four children and hooks
 * InvalidateChild to each. Every property setter unhooks the old child, stores the new one (null
 * is accepted), hooks the new one if it is not null and then raises OnInvalidate once. A listener
 * therefore gets this object as sender, whether a child changed or a child was swapped.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace ObriRex.EntrySet.Lists
{
    /// <summary>
    /// Represents the localization of the control.
    /// </summary>
    [TypeConverter(typeof(OutlookListLocalizationConverter))]
    [ToolboxItem(false)]
    [Serializable]
    [DesignTimeVisible(false)]
    public class OutlookListLocalization
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OutlookListLocalization" /> class.
        /// </summary>
        public OutlookListLocalization()
        {
            // The children are created before any setter can run, so each property starts out
            // non-null; only a setter can later store null.
            m_FilterRow = new OutlookListLocalizationFilterRow();
            m_FilterMenu = new OutlookListLocalizationFilterMenu();
            m_TotalRow = new OutlookListLocalizationTotalRow();
            m_ListNavigatorRow = new OutlookListLocalizationListNavigatorRow();

            // Each child's event is routed to InvalidateChild rather than passed through, so
            // subscribers always see this localization object as the sender.
            m_FilterRow.OnInvalidate += new EventHandler(InvalidateChild);
            m_FilterMenu.OnInvalidate += new EventHandler(InvalidateChild);
            m_TotalRow.OnInvalidate += new EventHandler(InvalidateChild);
            m_ListNavigatorRow.OnInvalidate += new EventHandler(InvalidateChild);
        }

        /// <summary>
        /// Returns a <see cref="System.String"></see> that represents the current <see cref="System.Object"></see>.
        /// </summary>
        /// <returns>A <see cref="System.String"></see> that represents the current <see cref="System.Object"></see>.</returns>
        public override string ToString()
        {
            return string.Empty;
        }

        #region Members

        /// <summary>
        /// While children are assigned only through the constructor and the setters, each non-null
        /// field carries exactly one InvalidateChild subscription.
        /// </summary>
        private OutlookListLocalizationFilterRow m_FilterRow;
        private OutlookListLocalizationFilterMenu m_FilterMenu;
        private OutlookListLocalizationTotalRow m_TotalRow;
        private OutlookListLocalizationListNavigatorRow m_ListNavigatorRow;

        #endregion

        #region Events

        /// <summary>
        /// Raised only when someone has subscribed; with no subscribers, Invalidate does nothing.
        /// </summary>
        internal event EventHandler OnInvalidate;
        private void Invalidate()
        {
            if (null != OnInvalidate)
                OnInvalidate(this, EventArgs.Empty);
        }

        #endregion

        #region Properties

        #region FilterRow

        /// <summary>
        /// Gets or sets the localization for the filter row.
        /// </summary>
        [Category("Appearance"), Description("Gets or sets the localization of the filter row.")]
        public OutlookListLocalizationFilterRow FilterRow
        {
            get
            {
                return m_FilterRow;
            }
            set
            {
                // A new delegate can remove the old handler because delegates compare equal by
                // target and method; without this, a replaced child would keep raising this
                // object's event. If the same instance is assigned again, it is unhooked and then
                // hooked again, so it still has one handler.
                if (null != m_FilterRow)
                    m_FilterRow.OnInvalidate -= new EventHandler(InvalidateChild);

                m_FilterRow = value;

                // A null value is stored as is, and the getter then returns null.
                if (null != m_FilterRow)
                    m_FilterRow.OnInvalidate += new EventHandler(InvalidateChild);

                // Raised even when the assigned value equals the current one, because the setter
                // does no comparison.
                Invalidate();
            }
        }

        #endregion

        #region FilterMenu

        /// <summary>
        /// Gets or sets the localization for the filter menu.
        /// </summary>
        [Category("Appearance"), Description("Gets or sets the localization of the filter menu.")]
        public OutlookListLocalizationFilterMenu FilterMenu
        {
            get
            {
                return m_FilterMenu;
            }
            set
            {
                if (null != m_FilterMenu)
                    m_FilterMenu.OnInvalidate -= new EventHandler(InvalidateChild);

                m_FilterMenu = value;

                if (null != m_FilterMenu)
                    m_FilterMenu.OnInvalidate += new EventHandler(InvalidateChild);

                Invalidate();
            }
        }

        #endregion

        #region TotalRow
        /// <summary>
        /// Gets or sets the localization for the total row.
        /// </summary>
        [Category("Appearance"), Description("Gets or sets the localization of the total row.")]
        internal OutlookListLocalizationTotalRow TotalRow
        {
            get
            {
                return m_TotalRow;
            }
            // This property is internal but follows the same unhook, store, hook and notify order
            // as FilterRow.
            set
            {
                if (null != m_TotalRow)
                    m_TotalRow.OnInvalidate -= new EventHandler(InvalidateChild);

                m_TotalRow = value;

                if (null != m_TotalRow)
                    m_TotalRow.OnInvalidate += new EventHandler(InvalidateChild);

                Invalidate();
            }
        }
        #endregion

        #region ListNavigatorRow

        /// <summary>
        /// Gets or sets the localization for the list navigatot row.
        /// </summary>
        [Category("Appearance"), Description("Gets or sets the localization of the list navigator row.")]
        public OutlookListLocalizationListNavigatorRow ListNavigatorRow
        {
            get
            {
                return m_ListNavigatorRow;
            }
            set
            {
                if (null != m_ListNavigatorRow)
                    m_ListNavigatorRow.OnInvalidate -= new EventHandler(InvalidateChild);

                m_ListNavigatorRow = value;

                if (null != m_ListNavigatorRow)
                    m_ListNavigatorRow.OnInvalidate += new EventHandler(InvalidateChild);

                Invalidate();
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Sender and arguments are ignored; any child change becomes a single notification from
        /// this object.
        /// </summary>
        private void InvalidateChild(object sender, EventArgs e)
        {
            Invalidate();
        }

    }
}
