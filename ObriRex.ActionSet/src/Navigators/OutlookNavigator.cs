using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using ObriRex.ActionSet.RibbonUI.Elements;
using System.ComponentModel;
using ObriRex.ActionSet.Common;
using System.ComponentModel.Design;
using ObriRex.ActionSet.Controls;
using ObriRex.ActionSet.Navigators.Items;
using ObriRex.ActionSet.Navigators.Collections;
using System.Drawing.Design;
using ObriRex.ActionSet.RibbonUI.Windows;
using ObriRex.ActionSet.Navigators.Design;
using Cursors = System.Windows.Forms.Cursors;
using System.Windows.Forms.Design;
using LicenseKit;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using Rectangle = System.Drawing.Rectangle;
using Font = System.Drawing.Font;
using Image = System.Drawing.Image;
using Control = System.Windows.Forms.Control;
using Padding = ObriRex.ActionSet.Common.Padding;

namespace ObriRex.ActionSet.Navigators
{
	/// <summary>
	/// A navigator with Outlook look&amp;feel.
	/// </summary>
	[ToolboxItem(true)]
	[Designer(typeof(OutlookNavigatorDesigner))]
	[ToolboxBitmap(typeof(OutlookNavigator), "Toolbox_ActionSetNavigators.bmp")]
	[LicenseProvider(typeof(EncryptedLicenseProvider))]
	public class OutlookNavigator : AbstractNavigator, ISupportInitialize
	{

		#region Fields

		private readonly OutlookResizeControl m_Resizer;
		private readonly OutlookNavigatorOverflow m_Overflow;
		private readonly TitleControl m_Title;
		private readonly MinimalizedFaceControl m_MinimalizedFace;

		private NavigatorGroupBase m_CurrentlyExpandedNavigatorGroup;
		private int m_VisibleGroupCnt;
		private Point m_ResizerMouseDownPnt;
		private int m_ResizerMouseVisibleCnt;

		internal object DesignSelectedObject;

		#endregion


		#region Constructor, hidden explicit constructor, destructor

		/// <summary>
		/// Constructor
		/// </summary>
		public OutlookNavigator()
		{

			// Init the product
			RuntimeEngine.Run(typeof(OutlookNavigator), this);


			Size = new Size(200, 100);
			// Init fields
			m_CurrentlyExpandedNavigatorGroup = null;

			// Create resizer control if neccessary
			if (!Controls.Contains(m_Resizer))
			{
				m_Resizer = new OutlookResizeControl();
				m_Resizer.Dock = DockStyle.Bottom;
				m_Resizer.MouseDown += Resizer_MouseDown;
				m_Resizer.MouseUp += Resizer_MouseUp;
				m_Resizer.MouseMove += Resizer_MouseMove;
				Controls.Add(m_Resizer);
			}

			// Create overflow
			if (!Controls.Contains(m_Overflow))
			{
				m_Overflow = new OutlookNavigatorOverflow(this);
				m_Overflow.Dock = DockStyle.Bottom;
				m_Overflow.OverflowExpandRequest += OnOverflowExpandRequest;
				Controls.Add(m_Overflow);
			}

			// Create title control
			if (!Controls.Contains(m_Title))
			{
				m_Title = new TitleControl();
				m_Title.Dock = DockStyle.Top;
				Controls.Add(m_Title);
			}

			// Create controls for minimalized state
			if (!Controls.Contains(m_MinimalizedFace))
			{
				m_MinimalizedFace = new MinimalizedFaceControl(this);
				m_MinimalizedFace.Dock = DockStyle.Fill;
				m_MinimalizedFace.Visible = false;
				m_MinimalizedFace.Click += MinimalizedFace_Click;
				Controls.Add(m_MinimalizedFace);
			}

			AssignMinimizeButton(m_Title.MinBtn);
		}
		#endregion


		#region Overrides

		/// <summary>
		/// Raises the <see cref="Control.Paint"/> event.
		/// </summary>
		/// <param name="e">A <see cref="PaintEventArgs"/> containing event data.</param>
		protected override void OnPaint(PaintEventArgs e)
		{
			// When the evaluation period has ended, only the notice is painted and the base
			// painting is skipped.
			if (RuntimeEngine.EvalEnd)
			{
				Font fnt = new Font("Arial", 9.25f, FontStyle.Bold);
				StringDrawUtils.Instance.DrawStringInRectangle(e.Graphics, "TRIAL EXPIRED", ClientRectangle, new CharacterFormat(fnt, Color.Red, false), new ParagraphFormat(ParagraphAlignment.Center, ParagraphVerticalAlignment.Center, false, true, StringTrimming.EllipsisCharacter, null));
				fnt.Dispose();
			}
			else
				base.OnPaint(e);
		}

		/// <summary>
		/// Gets the width of the navigator in minimalized state.
		/// </summary>
		protected override int MinimalizedWidth
		{
			get
			{
				return 36;
			}
		}

		#endregion

		#region Private methods

		/// <summary>
		/// This shows the expanded group's content in a popup beside the narrow strip. The popup
		/// takes the restored width while minimalized, and the control is moved into the popup's
		/// collection.
		/// </summary>
		private void PopupInside()
		{
			if (!(ExpandedGroup is NavigatorControlGroup))
				return;

			NavigatorControlGroup grp = (NavigatorControlGroup)ExpandedGroup;
			if (grp.Control == null)
				return;

			OutlookPopup win = new OutlookPopup();
			win.Size = new Size(Minimalized ? RestoredWidth : Width, CommonProcs.GetInnerRectangle(this).Height);
			win.BackColor = BackColor;

			win.Controls.Add(grp.Control);

			grp.Control.Visible = true;
			// The popup opens at the title's right edge, one pixel up so that it overlaps the
			// title's bottom border.
			win.ShowUp(this, new Point(m_Title.Right, m_Title.Bottom - 1), false);
		}
		#endregion


		#region Public methods

		internal override AbstractNavigatorGroup CreateGroup(NavigatorGroupBase bi)
		{
			return new OutlookNavigatorGroup(bi) { ScreenTip = bi.ScreenTip };
		}

		internal override void AddGroup(AbstractNavigatorGroup nb)
		{
			base.AddGroup(nb);
			nb.Dock = DockStyle.Bottom;
			// Each new group starts out shown, so the visible count grows with it, up to the clamp
			// limit.
			VisibleGroupCount += 1;
			RefreshGroupsVisibility();
		}

		internal override void RemoveGroup(AbstractNavigatorGroup nb)
		{
			base.RemoveGroup(nb);
			// Only a group that was shown adds to the visible count, so only such a group lowers
			// it on removal.
			if (nb.Visible)
				VisibleGroupCount -= 1;
		}

		private void RefreshGroupsVisibility()
		{

			// Hidden groups still hold a slot in the order. Each hidden one found inside the
			// visible range widens the range by one, so VisibleGroupCount counts only groups that
			// can actually be seen.
			int added = 0;
			for (int a = 0; a < Groups.Count; a++)
			{
				// The limit grows as hidden groups are found, so the loop stops once enough
				// visible groups have been passed over.
				if (a >= VisibleGroupCount + added)
					break;

				if (!Groups[a].Visible)
					added++;
			}

			// The loop runs over GroupControls, which are docked to the bottom. The index is
			// compared against the same widened limit used for Groups, so both lists are taken to
			// share one order.
			for (int i = GroupControls.Count - 1; i >= 0; i--)
			{
				AbstractNavigatorGroup cbgrp = (AbstractNavigatorGroup)GroupControls[i];
				NavigatorGroupBase nbb = cbgrp.AssociatedNavigatorGroup;

				// A hidden group never takes a strip slot and never appears in the overflow.
				if (!nbb.Visible)
				{
					if (Overflow.Items.Contains(cbgrp.AssociatedNavigatorGroup))
						Overflow.Items.Remove(cbgrp.AssociatedNavigatorGroup);
					continue;
				}

				if (i < VisibleGroupCount + added)
				{
					cbgrp.Visible = true;
					if (Overflow.Items.Contains(cbgrp.AssociatedNavigatorGroup))
						Overflow.Items.Remove(cbgrp.AssociatedNavigatorGroup);
				}
				else
				{
					cbgrp.Visible = false;
					// A group that does not fit is added to the overflow only once, so repeated
					// refreshes never add it twice.
					if (!Overflow.Items.Contains(cbgrp.AssociatedNavigatorGroup))
						Overflow.Items.Add(cbgrp.AssociatedNavigatorGroup);
				}
			}
		}

		#endregion


		#region Events

		/// <summary>
		/// Occurs when a navigator group is clicked.
		/// </summary>
		[Category("Action")]
		public event GroupEventHandler GroupClick;

		/// <summary>
		/// Raises the <see cref="GroupClick"/> event.
		/// </summary>
		/// <param name="sender">Group sender.</param>
		/// <param name="e"><see cref="GroupEventArgs"/> containing event data.</param>
		protected virtual void OnGroupClick(object sender, GroupEventArgs e)
		{
			if (GroupClick != null)
				GroupClick(sender, e);
		}
		internal void InvokeGroupClick(object sender, GroupEventArgs e)
		{
			OnGroupClick(sender, e);
		}

		/// <summary>
		/// Occurs when the mouse enters a navigator group.
		/// </summary>
		[Category("Action")]
		public event GroupEventHandler GroupMouseEnter;

		/// <summary>
		/// Raises the <see cref="GroupMouseEnter"/> event.
		/// </summary>
		/// <param name="sender">Group sender.</param>
		/// <param name="e"><see cref="GroupEventArgs"/> containing event data.</param>
		protected virtual void OnGroupMouseEnter(object sender, GroupEventArgs e)
		{
			if (GroupMouseEnter != null)
				GroupMouseEnter(sender, e);
		}
		internal void InvokeGroupMouseEnter(object sender, GroupEventArgs e)
		{
			OnGroupMouseEnter(sender, e);
		}
		/// <summary>
		/// Occurs when the mouse leaves a navigator group.
		/// </summary>
		[Category("Action")]
		public event GroupEventHandler GroupMouseLeave;

		/// <summary>
		/// Raises the <see cref="GroupMouseLeave"/> event.
		/// </summary>
		/// <param name="sender">Group sender.</param>
		/// <param name="e"><see cref="GroupEventArgs"/> containing event data.</param>
		protected virtual void OnGroupMouseLeave(object sender, GroupEventArgs e)
		{
			if (GroupMouseLeave != null)
				GroupMouseLeave(sender, e);
		}
		internal void InvokeGroupMouseLeave(object sender, GroupEventArgs e)
		{
			OnGroupMouseLeave(sender, e);
		}

		/// <summary>
		/// Occurs when a group is selecting.
		/// </summary>
		[Category("Action")]
		public event GroupCancelEventHandler GroupSelecting;

		/// <summary>
		/// Raises the <see cref="GroupSelecting"/> event.
		/// </summary>
		/// <param name="sender">Group sender.</param>
		/// <param name="e"><see cref="GroupCancelEventArgs"/> containing event data.</param>
		protected virtual void OnGroupSelecting(object sender, GroupCancelEventArgs e)
		{
			if (GroupSelecting != null)
				GroupSelecting(sender, e);
		}
		internal void InvokeGroupSelecting(object sender, GroupCancelEventArgs e)
		{
			OnGroupSelecting(sender, e);
		}

		/// <summary>
		/// Occurs when a group is selected.
		/// </summary>
		[Category("Action")]
		public event GroupEventHandler GroupSelected;

		/// <summary>
		/// Raises the <see cref="GroupSelected"/> event.
		/// </summary>
		/// <param name="sender">Group sender.</param>
		/// <param name="e"><see cref="GroupEventArgs"/> containing event data.</param>
		protected virtual void OnGroupSelected(object sender, GroupEventArgs e)
		{
			if (GroupSelected != null)
				GroupSelected(sender, e);

			if (m_MinimalizedFace != null)
				m_MinimalizedFace.Invalidate();
		}
		internal void InvokeGroupSelected(object sender, GroupEventArgs e)
		{
			OnGroupSelected(sender, e);
		}

		/// <summary>
		/// Occurs when a menu item is clicked.
		/// </summary>
		[Category("Action")]
		public event MenuItemClickEventHandler MenuItemClick;

		/// <summary>
		/// Raises the <see cref="MenuItemClick"/> event.
		/// </summary>
		/// <param name="sender">Menu item.</param>
		protected virtual void OnMenuItemClick(NavigatorMenuItem sender)
		{
			if (MenuItemClick != null)
				MenuItemClick(sender);

		}
		internal void InvokeMenuItemClick(NavigatorMenuItem sender)
		{
			OnMenuItemClick(sender);
		}

		private void Resizer_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				Point scrEvent = new Point(e.X, e.Y);
				// The press point is stored in navigator coordinates so later moves compare
				// against a fixed origin while the resizer itself shifts as groups are added.
				m_ResizerMouseDownPnt = PointToClient(Resizer.PointToScreen(scrEvent));
				// The visible count at the press is recorded so each move can work out how much of
				// the drag has already been applied.
				m_ResizerMouseVisibleCnt = VisibleGroupCount;
			}
		}
		private void Resizer_MouseMove(object sender, MouseEventArgs e)
		{
			// Point.Empty marks that no drag is running, so a press exactly at the client origin
			// is treated as no drag.
			if (m_ResizerMouseDownPnt == Point.Empty || (Control.MouseButtons & MouseButtons.Left) == 0)
				return;
			Point scrEvent = new Point(e.X, e.Y);
			Point newPnt = PointToClient(Resizer.PointToScreen(scrEvent));

			int groupHeight = OutlookNavigatorGroup.GroupHeight;
			// The sign is flipped so that dragging upward, which lowers Y, gives a positive change
			// and shows more groups.
			int pntChange = -CommonProcs.PntDiff(newPnt, m_ResizerMouseDownPnt).Height;
			// Groups already added or removed during this drag are subtracted, so each move event
			// applies only the part of the drag not yet turned into a count change.
			int diffBasedOnVisibleCnt = (VisibleGroupCount - m_ResizerMouseVisibleCnt) * groupHeight;
			// Rounding toward zero means the count only changes once the drag has covered a whole
			// group height. With a height of 30, a 65 px upward drag while one group has already
			// been added gives (65 - 30) / 30 = 1, so one more group is shown.
			int toAddCnt = (pntChange - diffBasedOnVisibleCnt) / groupHeight;
			if (toAddCnt != 0)
			{
				// The value is set through the property descriptor rather than directly, which
				// keeps the designer's change notification in step when the handle is dragged at
				// design time.
				TypeDescriptor.GetProperties(typeof(OutlookNavigator))["VisibleGroupCount"].SetValue(this, VisibleGroupCount + toAddCnt);
			}
		}

		private void Resizer_MouseUp(object sender, MouseEventArgs e)
		{
			if ((Control.MouseButtons & MouseButtons.Left) == 0)
			{
				// Clearing the anchor ends the drag, and later mouse moves are ignored until the
				// next left press.
				m_ResizerMouseDownPnt = Point.Empty;
				m_ResizerMouseVisibleCnt = -1;
			}
		}

		/// <summary>
		/// Raises the <see cref="ControlCollection.ControlAdded"/> event.
		/// </summary>
		/// <param name="e">A <see cref="ControlEventArgs"/> containing event data.</param>
		protected override void OnControlAdded(System.Windows.Forms.ControlEventArgs e)
		{
			base.OnControlAdded(e);

			// Make sure resizer is on top always
			if (m_Resizer != null && Controls.IndexOf(m_Resizer) > 0)
				Controls.SetChildIndex(m_Resizer, 0);

			// The overflow is moved to the highest index held by a group control after it. Docking
			// follows reverse index order, so this docks it before those groups and places it at
			// the very bottom edge.
			if (m_Overflow != null && Controls.Contains(m_Overflow))
			{
				int ovepos = Controls.IndexOf(m_Overflow);
				int idx = -1;

				for (int i = ovepos + 1; i < Controls.Count; i++)
					if (Controls[i] is AbstractNavigatorGroup)
						idx = i;

				if (idx != -1)
					this.Controls.SetChildIndex(m_Overflow, idx);
			}

			// Content controls are brought to the front so their Fill dock takes the space left
			// over after the title, groups and resizer. Only the expanded group's control stays
			// visible.
			if (Groups != null)
				foreach (NavigatorControlGroup cb in Groups)
					if (cb.Control != null && Controls.Contains(cb.Control))
					{
						cb.Control.Visible = cb.Expanded;
						Controls.SetChildIndex(cb.Control, 0);
					}


			// The minimalized face is placed in front last, so when it is shown it covers the
			// content area.
			if (m_MinimalizedFace != null)
				Controls.SetChildIndex(m_MinimalizedFace, 0);
		}


		/// <summary>
		/// Occurs when group collection is changed.
		/// </summary>
		internal event CollectionChangeEventHandler GroupCollectionChange;

		/// <summary>
		/// Occurs when a group is expanded.
		/// </summary>
		public event EventHandler GroupExpanded;


		#endregion


		#region Protected


		/// <summary>
		/// Occurs when group collection changes.
		/// </summary>
		/// <param name="sender">Not used.</param>
		/// <param name="e"><see cref="CollectionChangeEventArgs"/> containing event data.</param>
		protected override void Collection_Change(object sender, CollectionChangeEventArgs e)
		{

			// Every item is checked before the base class runs, so an item of another type is
			// rejected before it is stored.
			if (!(e.Element is NavigatorControlGroup))
				throw new ArgumentException("OutlookNavigator.Groups can contain only NavigatorControlGroup items.");

			// Process base
			base.Collection_Change(sender, e);

			// CB container
			NavigatorGroupBase bi = (NavigatorGroupBase)e.Element;

			// Monitor adds
			if (e.Action == CollectionChangeAction.Add && bi.Expanded)
			{
				// unexpand the others
				foreach (NavigatorGroupBase cb in Groups)
					if (cb != bi && cb.Expanded)
						cb.Expanded = false;

				OnGroupExpanded(bi);
			}
			else if (e.Action == CollectionChangeAction.Add && Groups.Count == 1)// Set expanded to the first item
				bi.Expanded = true;

			// Monitor removes
			if (e.Action == CollectionChangeAction.Remove)
				if (Overflow.Items.Contains(bi))
					Overflow.Items.Remove(bi);

			if (GroupCollectionChange != null)
				GroupCollectionChange(this, e);
		}


		/// <summary>
		/// Occurs when group info is changed.
		/// </summary>
		/// <param name="e"><see cref="ItemPropertyChangeEventArgs"/> containing event data.</param>
		internal override void OnGroupInfoPropertyChange(ItemPropertyChangeEventArgs e)
		{
			// Process base
			base.OnGroupInfoPropertyChange(e);

			NavigatorGroupBase bi = (NavigatorGroupBase)e.Item;

			// Control related
			if (e.PropertyName == "Control" && bi is NavigatorControlGroup)
			{
				NavigatorControlGroup ncg = (NavigatorControlGroup)bi;
				// The control is added here only while its group is expanded. Otherwise it is
				// attached later by OnGroupExpanded.
				if (ncg.Control != null && !Controls.Contains(ncg.Control) && ncg.Expanded)
				{
					ncg.Control.Visible = bi.Expanded;
					ncg.Control.Dock = DockStyle.Fill;
					Controls.Add(ncg.Control);
					Controls.SetChildIndex(ncg.Control, 0);
				}

			}

			if (e.PropertyName == "ScreenTip")
				foreach (Control c in Controls)
					if (c is OutlookNavigatorGroup && ((OutlookNavigatorGroup)c).AssociatedNavigatorGroup == bi)
					{
						((OutlookNavigatorGroup)c).ScreenTip = bi.ScreenTip;
						break;
					}

			// Visibility related		
			if (e.PropertyName == "Visible")
			{
				// Hiding the expanded group passes the expansion to the first group that is still
				// visible. If no group is visible, the hidden one stays expanded.
				if (!bi.Visible && bi.Expanded)
				{
					// Find another item and expand it
					foreach (NavigatorGroupBase cb in Groups)
						if (cb.Visible)
						{
							cb.Expanded = true;
							break;
						}
				}
				// This cast assumes every group is a NavigatorControlGroup, which
				// Collection_Change enforces. A group without a Control is skipped.
				if (bi.Expanded && ((NavigatorControlGroup)bi).Control != null)
					((NavigatorControlGroup)bi).Control.Visible = bi.Visible;

				AbstractNavigatorGroup cbg = FindGroup(bi);
				cbg.Visible = bi.Visible;
				RefreshGroupsVisibility();

			}

			if (bi.Expanded && e.PropertyName == "Text")
				m_Title.Text = bi.Text;
		}
		#endregion


		#region Internal
		internal override void OnGroupCollapseRequest(AbstractNavigatorGroup sender)
		{
		}
		/// <summary>
		/// Called when one of the items is expanded.
		/// </summary>
		/// <param name="navigatorGroup">The item that is expanded.</param>
		protected override void OnGroupExpanded(NavigatorGroupBase navigatorGroup)
		{
			// Only one group is expanded at a time, so all others are collapsed first.
			foreach (NavigatorGroupBase cb in Groups)
				if (cb != navigatorGroup && cb.Expanded)
					cb.Expanded = false;

			// Inform header
			m_Title.Text = navigatorGroup.Text;


			// Remove old control
			if (m_CurrentlyExpandedNavigatorGroup is NavigatorControlGroup)
			{
				NavigatorControlGroup nb = (NavigatorControlGroup)m_CurrentlyExpandedNavigatorGroup;
				if (nb.Control != null)
					nb.Control.Visible = false;
			}

			// Assign new
			if (navigatorGroup is NavigatorControlGroup)
			{
				NavigatorControlGroup nb = (NavigatorControlGroup)navigatorGroup;
				if (nb.Control != null)
					if (!Minimalized)
					{
						// Layout is suspended so that adding the control, reordering it and
						// docking it cause only one layout pass.
						SuspendLayout();
						if (!Controls.Contains(nb.Control))
							Controls.Add(nb.Control);
						Controls.SetChildIndex(nb.Control, 0);
						nb.Control.Dock = DockStyle.Fill;
						nb.Control.Visible = true;
						ResumeLayout();
					}
			}

			m_CurrentlyExpandedNavigatorGroup = navigatorGroup;
			if (GroupExpanded != null)
				GroupExpanded(this, EventArgs.Empty);
		}

		private void OnOverflowExpandRequest(object sender, OverflowExpandRequestEventArgs e)
		{
			// The selection event is raised before the expansion, so GroupSelected handlers run
			// before GroupExpanded.
			OnGroupSelected(sender, new GroupEventArgs(e.m_NavigatorGroup, null));
			OnGroupExpanded(e.m_NavigatorGroup);
			e.m_NavigatorGroup.Expanded = true;
		}
		/// <summary>
		/// Occurs when navigator is minimalized.
		/// </summary>
		protected override void OnMinimalized()
		{
			// The content is hidden so that only the face strip is seen in the narrow state.
			if (ExpandedGroup is NavigatorControlGroup && ((NavigatorControlGroup)ExpandedGroup).Control != null)
			{
				Control c = ((NavigatorControlGroup)ExpandedGroup).Control;
				c.Visible = false;
			}
			m_MinimalizedFace.Visible = true;
			base.OnMinimalized();
		}
		/// <summary>
		/// Occurs when the navigator is restoring.
		/// </summary>
		/// <param name="e">A <see cref="CancelEventArgs"/> containing event data.</param>
		protected override void OnRestoring(CancelEventArgs e)
		{
			// The base class runs first so that a handler can cancel the restore before any
			// content is shown again.
			base.OnRestoring(e);
			if (e.Cancel)
				return;

			if (ExpandedGroup is NavigatorControlGroup && ((NavigatorControlGroup)ExpandedGroup).Control != null)
			{
				Control c = ((NavigatorControlGroup)ExpandedGroup).Control;
				c.Visible = true;
				// If the control was moved elsewhere, for example into the popup, it is added back
				// and docked again here.
				if (!Controls.Contains(c))
				{
					c.Dock = DockStyle.Fill;
					Controls.Add(c);
					Controls.SetChildIndex(c, 0);
				}

			}

			m_MinimalizedFace.Visible = false;
		}
		#endregion


		#region Control events

		private void MinimalizedFace_Click(object sender, EventArgs e)
		{
			if (Minimalized)
				PopupInside();
		}

		#endregion


		#region Internal classes


		private class MinimalizedFaceControl : ControlWithBackground
		{
			private OutlookNavigator m_Parent;

			public MinimalizedFaceControl(OutlookNavigator parent)
			{
				Width = 100;
				Height = 100;
				m_Parent = parent;
			}
			internal override ObriRex.ActionSet.RibbonUI.Elements.Background RetrieveBackground()
			{
				return new StateDependentBackground(VisualManager.Instance.GetStateDependentFill(StateDependentFillTarget.NavigatorMinimizedHeaderBg));
			}

			/// <summary>
			/// Called when painting is triggered.
			/// </summary>
			/// <param name="e">A <see cref="PaintEventArgs"/> containing event data.</param>
			/// <param name="faceIndex">Face index</param>
			protected override void OnPaintFace(System.Windows.Forms.PaintEventArgs e, int faceIndex)
			{
				base.OnPaintFace(e, faceIndex);

				// Errors while painting are swallowed, which also covers ExpandedGroup being null
				// before any group exists.
				try
				{
					RectangleF clRect = ClientRectangle;
					if (clRect.Height > 0)
					{
						System.Drawing.Font fnt = new Font(Font.Name, 12.25f, FontStyle.Bold);
						System.Drawing.Brush brs = new System.Drawing.SolidBrush(VisualManager.Instance.GetColor(ColorTarget.AccessNavigatorBandText));
						CharacterFormat cfmt = new CharacterFormat(fnt, brs, 270);
						// The text is drawn at 270 degrees into a size with width and height
						// swapped, so it runs down the tall, narrow strip.
						System.Drawing.Image fImg = StringDrawUtils.Instance.DrawStringInRectangle(m_Parent.ExpandedGroup.Text, new SizeF(clRect.Height, clRect.Width), cfmt, ParagraphFormat.Centered);
						brs.Dispose();
						e.Graphics.DrawImage(fImg, clRect.Left, clRect.Top);
						fImg.Dispose();
						e.Graphics.DrawLine(Pens.White, 0, 0, Width - 1, 0);
						e.Graphics.DrawLine(Pens.White, 0, 0, 0, Height - 1);
					}
				}
				catch { }
			}
		}


		internal class OutlookResizeControl : ControlWithBackground
		{
			public OutlookResizeControl()
			{
				Width = 100;
				Height = 7;
				Cursor = Cursors.SizeNS;
			}
			/// <summary>
			/// Gets a value indicating whether animations are allowed.
			/// </summary>
			protected override bool AllowAnimation
			{
				get
				{
					return false;
				}
			}
			internal override ObriRex.ActionSet.RibbonUI.Elements.Background RetrieveBackground()
			{
				object normal = new object[] { VisualManager.Instance.GetFill(FillTarget.OutlookNavigatorResizer), new LineFrame(VisualManager.Instance.GetColor(ColorTarget.NavigatorControlFrame), RectangleParts.Top) };
				object hot = new object[] { DrawUtils.AlterObject(VisualManager.Instance.GetFill(FillTarget.OutlookNavigatorResizer), 0, 0.1), new LineFrame(VisualManager.Instance.GetColor(ColorTarget.NavigatorControlFrame), RectangleParts.Top) };
				return new FillObjectBackground(normal, hot, hot);
			}
			protected override void OnPaintFace(System.Windows.Forms.PaintEventArgs e, int faceIndex)
			{
				base.OnPaintFace(e, faceIndex);
			}
		}


		private class TitleControl : ControlWithBackground
		{

			private readonly BaseControl.MinimizeButton m_minBtn;
			private readonly Control m_MinimizeButtonPanel;
			private Font m_Font;

			public TitleControl()
			{
				m_MinimizeButtonPanel = new MultiFaceControl();
				m_MinimizeButtonPanel.Dock = DockStyle.Right;
				m_MinimizeButtonPanel.Width = 21;
				Controls.Add(m_MinimizeButtonPanel);

				m_minBtn = new BaseControl.MinimizeButton();
				m_minBtn.Width = 19;
				m_minBtn.Height = 19;
				m_minBtn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
				m_minBtn.Left = 0;
				m_minBtn.Top = 4;
				m_MinimizeButtonPanel.Controls.Add(m_minBtn);

				Width = 100;
				Height = 28;
				Font = new Font(FontFamily.GenericSansSerif, 13, FontStyle.Bold);
			}
			internal override ObriRex.ActionSet.RibbonUI.Elements.Background RetrieveBackground()
			{
				object fill = VisualManager.Instance.GetFill(FillTarget.NavigatorTitleBg);
				return new FillObjectBackground(fill, fill, fill);
			}

			/// <summary>
			/// Called when appearance class is changed and element should reload properties from it.
			/// </summary>
			protected override void OnReloadAppearance()
			{
				base.OnReloadAppearance();
				// The cached font is dropped so the next read rebuilds it from the navigator's
				// current font.
				m_Font = null;
			}

			/// <summary>
			/// Called when painting is triggered.
			/// </summary>
			/// <param name="e">A <see cref="PaintEventArgs"/> containing event data.</param>
			/// <param name="faceIndex">Face index</param>
			protected override void OnPaintFace(System.Windows.Forms.PaintEventArgs e, int faceIndex)
			{
				base.OnPaintFace(e, faceIndex);

				if (!ParentMinimalized)
				{
					Rectangle rect = new Padding(7, 0, 0, 0).SubtractFromRect(CommonProcs.GetInnerRectangle(this));

					Color c = VisualManager.Instance.GetColor(ColorTarget.OutlookNavigatorBandInactiveText);
					StringDrawUtils.Instance.DrawStringInRectangle(e.Graphics, Text, rect, new CharacterFormat(Font, c), ParagraphFormat.CenterLeft);
				}
			}

			/// <summary>
			/// Occurs when Text property is changed.
			/// </summary>
			/// <param name="e">An <see cref="EventArgs"/> containing data.</param>
			protected override void OnTextChanged(EventArgs e)
			{
				base.OnTextChanged(e);
				Invalidate();
			}
			public new Font Font
			{
				get
				{
					// Before the title has a navigator parent, a new font is returned on every
					// read and nothing is cached.
					if (Navigator == null)
						return new Font(base.Font.FontFamily, 10.5f, FontStyle.Bold);

					if (m_Font == null)
						m_Font = new Font(Navigator.Font.FontFamily, 10.5f, FontStyle.Bold);
					return m_Font;
				}
				set
				{
					base.Font = value;
				}
			}

			internal OutlookNavigator Navigator
			{
				get
				{
					Control c;
					for (c = Parent; c != null && !(c is OutlookNavigator); c = c.Parent) ;
					return c as OutlookNavigator;
				}
			}

			protected override bool AllowAnimation
			{
				get
				{
					return false;
				}
			}

			protected bool ParentMinimalized
			{
				get
				{
					return Parent != null && Parent is OutlookNavigator && ((OutlookNavigator)Parent).Minimalized;
				}
			}
		
			public BaseControl.MinimizeButton MinBtn
			{
				get { return m_minBtn; }
			}
		}




		private class OutlookPopup : OfficePopupContainer
		{

			protected override object RetrieveBackgroundFill()
			{
				return VisualManager.Instance.GetFill(FillTarget.OutlookNavigatorPopupBackground);
			}
			protected override Frame RetrieveFrame()
			{
				return new PopupFrame(VisualManager.Instance.GetColor(ColorTarget.NavigatorControlFrame));
			}
			protected override System.Drawing.Region GetRegion()
			{
				return new System.Drawing.Region();
			}



			private class PopupFrame : LineFrame
			{
				public PopupFrame(System.Drawing.Color c)
					: base(c)
				{
				}
				public override Padding Border
				{
					get
					{
						return new Padding(6, 5, 5, 5);
					}
				}


				public override void Draw(System.Drawing.Graphics gr, Rectangle rect)
				{
					base.Draw(gr, rect);
					// The inner rectangle sits one pixel outside the border padding, so it lines
					// up with the edge of the content.
					Rectangle r = new Rectangle(rect.Left + Border.Left - 1, rect.Top + Border.Top - 1, rect.Width - Border.Horizontal + 1, rect.Bottom - Border.Vertical + 1);
					System.Drawing.Pen p = new System.Drawing.Pen(Color);
					try
					{
						gr.DrawRectangle(p, r);
					}
					finally
					{
						if (p != null)
							((IDisposable)p).Dispose();
					}
				}

				public override object Alter(ColorFunction fn)
				{
					return new PopupFrame(fn(Color));
				}
			}
		}
		#endregion

		#region Properties


		/// <summary>
		/// Gets or sets currently visible group count.
		/// </summary>
		[Browsable(false)]
		public int VisibleGroupCount
		{
			get
			{
				return m_VisibleGroupCnt;
			}
			set
			{
				// The count is clamped to the range 0..Groups.Count. Setting the current value
				// again does nothing and skips the refresh.
				int s = CommonProcs.Constraint(value, 0, Groups.Count);
				if (m_VisibleGroupCnt == s)
					return;
				m_VisibleGroupCnt = s;
				RefreshGroupsVisibility();
			}
		}

		internal OutlookResizeControl Resizer
		{
			get
			{
				return m_Resizer;
			}
		}
		internal OutlookNavigatorOverflow Overflow
		{
			get
			{
				return m_Overflow;
			}
		}

		/// <summary>
		/// Gets navigator group collection.
		/// </summary>
		[Category("Data")]
		[Editor(typeof(ControlGroupInfoCollectionEditor), typeof(UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public override NavigatorGroupBaseCollection Groups
		{
			get
			{
				return base.Groups;
			}
		}

		/// <summary>
		/// Gets the collection of controls contained within the control.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public new Control.ControlCollection Controls
		{
			get
			{
				return base.Controls;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether control is minimalizable.
		/// </summary>
		[DefaultValue(true)]
		[Category("Appearance")]
		[Description("Gets or sets a value indicating whether control is minimalizable.")]
		public new bool NavigatorMinimalizable
		{
			get
			{
				return base.NavigatorMinimalizable;
			}
			set
			{
				base.NavigatorMinimalizable = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether animations are allowed.
		/// </summary>
		[Browsable(false)]
		public new bool AllowAnimations
		{
			get
			{
				return base.AllowAnimations;
			}
			set
			{
				base.AllowAnimations = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating which navigator group should be expanded.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public NavigatorGroupBase ExpandedGroup
		{
			get
			{
				return m_CurrentlyExpandedNavigatorGroup;
			}
			set
			{
				// The previous group is collapsed first. A null value throws, because Expanded is
				// read on it.
				if (m_CurrentlyExpandedNavigatorGroup != null)
					m_CurrentlyExpandedNavigatorGroup.Expanded = false;

				value.Expanded = true;
			}
		}
		/// <summary>
		/// Gets or sets the background layout as specified in the ImageLayout enumeration.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override ImageLayout BackgroundImageLayout
		{
			get
			{
				return base.BackgroundImageLayout;
			}
			set
			{
				base.BackgroundImageLayout = value;
			}
		}

		/// <summary>
		/// Gets or sets the font of the text displayed by the control.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Font Font
		{
			get
			{
				return base.Font;
			}
			set
			{
				base.Font = value;
			}
		}

		/// <summary>
		/// Gets or sets the background color for the control.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color BackColor
		{
			get
			{
				return base.BackColor;
			}
			set
			{
				base.BackColor = value;
			}
		}

		/// <summary>
		/// Gets or sets the background image displayed in the control.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Image BackgroundImage
		{
			get
			{
				return base.BackgroundImage;
			}
			set
			{
				base.BackgroundImage = value;
			}
		}

		/// <summary>
		/// Gets or sets the foreground color of the control.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color ForeColor
		{
			get
			{
				return VisualManager.Instance.ControlForeColor;
			}
			set
			{
				base.ForeColor = value;
			}
		}

		/// <summary>
		/// Gets or sets the shortcut menu for the control.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override ContextMenuStrip ContextMenuStrip
		{
			get
			{
				return base.ContextMenuStrip;
			}
			set
			{
				base.ContextMenuStrip = value;
			}
		}
		#endregion

		#region ISupportInitialize interface

		/// <summary>
		/// Signals the object that initialization is starting.
		/// </summary>
		public void BeginInit()
		{
		}
		/// <summary>
		/// Signals the object that initialization is complete.
		/// </summary>
		public void EndInit()
		{
			// In design mode the layout is not resumed here.
			if (DesignMode)
				return;

			ResumeLayout(true);
			VisualManager.Instance.OnVisualChange();
		}
		#endregion

	}
}
