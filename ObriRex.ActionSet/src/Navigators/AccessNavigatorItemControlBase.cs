/*
 * Keeps a selected flag, mirrors its own visibility onto its associated inner content, and reads
 * its display settings from the nearest enclosing navigator. Setting the selected flag triggers a
 * repaint. Each style property climbs the Parent chain until it reaches an AccessNavigator,
 * SimpleNavigator or AccessNavigatorPanel, or runs out of parents. It then reads that ancestor's
 * INavigatorStyle value. When no ancestor implementing INavigatorStyle is found, the flags fall
 * back to true and the item size falls back to Small.
 */
using System;
using System.Windows.Forms;
using ObriRex.ActionSet.Navigators.Items;
using ObriRex.ActionSet.RibbonUI.Elements;
using ObriRex.ActionSet.Common;

namespace ObriRex.ActionSet.Navigators
{
    /// <summary>
    /// Classa AccessNavigatorItemControl - Predstavuje straný element navigátorového panelu.
    /// </summary>
    internal class AccessNavigatorItemControlBase : AbstractNavigatorGroup
    {
        /// <summary>
        /// Backing field for Selected. It is protected so subclasses can test it directly, as the
        /// click handler does, without triggering a repaint.
        /// </summary>
        protected bool m_Selected = false;

        /*
         * 
         * Contruktor
         * 
         */

        /// <summary>
        /// Contruktor - Vytvorí nový objekt.
        /// </summary>
        /// <param name="assignedNavigatorGroup">Priradená skupina navigátora.</param>
        public AccessNavigatorItemControlBase(NavigatorGroupBase assignedNavigatorGroup) : base(assignedNavigatorGroup)
        {
        }

        /*
         * Funkcie
         * 
         */

        protected override void OnVisibleChanged(EventArgs e)
        {
            // The base handler runs first so that Visible already holds the new value when it is
            // copied. The null check covers items that have no inner content.
            base.OnVisibleChanged(e);
            //ohraniíme aj i obsah panelu
            if (AssociatedInside != null) 
                AssociatedInside.Visible = Visible;
        }

        /// <summary>
        /// Nastavuje a vracia to, èi je vybratý.
        /// </summary>
        public bool Selected
        {
            set
            {
                m_Selected = value;
                // Invalidate makes the new selection look appear on the next paint. Assigning the
                // same value still causes a repaint.
                Invalidate();
            }
            get { return m_Selected; }
        }

        protected bool ShowBorder
        {
            get
            {
                Control parent = Parent;
                // The loop climbs until it reaches the first navigator-type ancestor or reaches
                // null. Items nested inside intermediate containers therefore still find their
                // navigator.
                while ((!(parent is AccessNavigator)
                    && !(parent is SimpleNavigator)
                    && !(parent is AccessNavigatorPanel))
                    && (parent != null))
                    parent = parent.Parent;
                // The `is` test is false both for null and for an ancestor that does not implement
                // INavigatorStyle, so both cases return the default true.
                if (parent is INavigatorStyle)
                    return ((INavigatorStyle)parent).ShowBorder;
                else
                    return true;
            }
        }

        protected bool ShowHierarchy
        {
            get
            {
                Control parent = Parent;
                while ((!(parent is AccessNavigator)
                    && !(parent is SimpleNavigator)
                    && !(parent is AccessNavigatorPanel))
                    && (parent != null))
                    parent = parent.Parent;
                if (parent is INavigatorStyle)
                    return ((INavigatorStyle)parent).ShowHierarchy;
                else
                    return true;
            }
        }

        public bool ShowPlusMinus
        {
            get
            {
                Control parent = Parent;
                while ((!(parent is AccessNavigator)
                    && !(parent is SimpleNavigator)
                    && !(parent is AccessNavigatorPanel))
                    && (parent != null))
                    parent = parent.Parent;
                if (parent is INavigatorStyle)
                    return ((INavigatorStyle)parent).ShowPlusMinus;
                else
                    return true;
            }
        }

        public bool ShowImages
        {
            get
            {
                Control parent = Parent;
                while ((!(parent is AccessNavigator)
                    && !(parent is SimpleNavigator)
                    && !(parent is AccessNavigatorPanel))
                    && (parent != null))
                    parent = parent.Parent;
                if (parent is INavigatorStyle)
                    return ((INavigatorStyle)parent).ShowImages;
                else
                    return true;
            }
        }

        public NavigatorItemSize ItemSize
        {
            get
            {
                Control parent = Parent;
                while ((!(parent is AccessNavigator)
                    && !(parent is SimpleNavigator)
                    && !(parent is AccessNavigatorPanel))
                    && (parent != null))
                    parent = parent.Parent;
                if (parent is INavigatorStyle)
                    return ((INavigatorStyle)parent).ItemSize;
                else
                    return NavigatorItemSize.Small;
            }
        }
    }

 }
