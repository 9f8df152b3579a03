/*
 * Drives a navigator group's header as a control that mirrors a NavigatorGroupBase model:
 * Expanded, Text and Image read and write the model, and every model PropertyChanged repaints the
 * header. A left-button click does not change the model itself; it raises ExpandRequest or
 * CollapseRequest for the owning navigator to act on. OnMouseDown must run before OnClick, because
 * the click reads the button it recorded. The header shows the Selected state exactly while the
 * model is expanded.
 */
using System;
using System.Drawing;
using ObriRex.ActionSet.Controls;
using ObriRex.ActionSet.Common;
using System.Windows.Forms;
using ObriRex.ActionSet.Navigators.Items;
using System.ComponentModel;
using System.Drawing.Design;
using ObriRex.ActionSet.RibbonUI.Design;
using ObriRex.ActionSet.Design;

namespace ObriRex.ActionSet.Navigators
{
    /// <summary>
    /// Summary description for NavigatorGroup.
    /// </summary>
    internal abstract class AbstractNavigatorGroup : ControlWithBackground
    {
        #region Private Members

        /// <summary>
        /// The model group this header represents; set once in the constructor and never replaced.
        /// </summary>
        private readonly NavigatorGroupBase m_AssociatedNavigatorGroup;
        private AbstractNavigator m_AssociatedInside;

        /// <summary>
        /// When false, clicks still reach base.OnClick but raise neither ExpandRequest nor
        /// CollapseRequest.
        /// </summary>
        protected bool m_ProcessExpandCollapse = true;
        /// <summary>
        /// Button of the last mouse-down; OnClick and GroupEventArgs read it to tell which button
        /// caused the click.
        /// </summary>
        internal MouseButtons m_Button;

        /// <summary>
        /// Client coordinates of the last mouse-down.
        /// </summary>
        protected Point m_LastMouse = Point.Empty;
        #endregion

        #region Constructor Destructor
        public AbstractNavigatorGroup(NavigatorGroupBase associatedNavigatorGroup)
        {
            m_AssociatedNavigatorGroup = associatedNavigatorGroup;

            // Keeps the header in sync with the model; Dispose removes this handler again.
            m_AssociatedNavigatorGroup.PropertyChanged += OnAssignedGroupInfoPropertyChanged;

            // ScreenTip is read from the model once, here; later model changes do not copy it
            // again in this class.
            ScreenTip = associatedNavigatorGroup.ScreenTip;
        }

        protected override void Dispose(bool disposing)
        {
            // Unsubscribes whether or not disposing is true, so the model no longer holds a
            // reference to this control.
            m_AssociatedNavigatorGroup.PropertyChanged -= OnAssignedGroupInfoPropertyChanged;
            base.Dispose(disposing);
        }
        #endregion

        #region Drawing
        internal override void SetState(ControlState s, bool animated)
        {
            // Selected follows Expanded, not the requested state: SetState(Hovered) on an expanded
            // group applies Hovered|Selected, on a collapsed one plain Hovered.
            if (Expanded)
                base.SetState(s | ControlState.Selected, animated);
            else
                base.SetState(s & ~ControlState.Selected, animated);
        }

        #endregion

        #region Mouse

        #region Mouse Click
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Only a click whose last mouse-down was the left button toggles.
            if (m_Button != MouseButtons.Left)
                return;

            if (m_ProcessExpandCollapse)
            {
                if (Expanded)
                    this.OnCollapseRequest();
                else
                    this.OnExpandRequest();
            }
        }
        #endregion

        protected override void OnMouseDown(MouseEventArgs e)
        {
            m_Button = e.Button;
            m_LastMouse = new Point(e.X, e.Y);
            base.OnMouseDown(e);
        }

        #endregion

        #region Events and Event Raisers

        /// <summary>
        /// Raises ExpandRequest if anyone subscribed; with no subscriber a click has no effect on
        /// the model.
        /// </summary>
        protected virtual void OnExpandRequest()
        {
            if (ExpandRequest != null)
            {
                ExpandRequest(this, EventArgs.Empty);
            }
        }

        public event EventHandler ExpandRequest;

        protected virtual void OnCollapseRequest()
        {
            if (CollapseRequest != null)
            {
                CollapseRequest(this, EventArgs.Empty);
            }
        }

        public event EventHandler CollapseRequest;

        protected virtual void OnAssignedGroupInfoPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Expanded")
            {
                // Reapplies the current state so the Selected flag, derived from Expanded, is
                // added or removed with animation.
                SetState(CurrentState, true);
            }

            // Any model property change, not only Expanded, repaints the header.
            Invalidate();
        }
        #endregion

        #region Properties

        internal AbstractNavigator AssociatedInside
        {
            get { return m_AssociatedInside; }
            set { m_AssociatedInside = value; }
        }

        public NavigatorGroupBase AssociatedNavigatorGroup
        {
            get { return m_AssociatedNavigatorGroup; }
        }

        /// <summary>
        /// Writes go to the model, whose PropertyChanged then refreshes this header.
        /// </summary>
        public virtual bool Expanded
        {
            get { return m_AssociatedNavigatorGroup.Expanded; }
            set { m_AssociatedNavigatorGroup.Expanded = value; }
        }

        public string Text
        {
            get { return AssociatedNavigatorGroup.Text; }
            set { AssociatedNavigatorGroup.Text = value; }
        }

        [Editor(typeof(RibbonImageEditor), typeof(UITypeEditor))]
        public System.Drawing.Image Image
        {
            get { return AssociatedNavigatorGroup.Image; }
            set { AssociatedNavigatorGroup.Image = value; }
        }
        #endregion
    }
}
