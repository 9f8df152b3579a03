#region Using directives

// - We need this directive in order to use symbols (classes, interfaces, ...) within the
//   System.Drawing namespace defined in the System.Drawing assembly.
using System.Drawing;

// - We need this directive in order to use symbols (classes, interfaces, ...) within the 
//   System namespace defined in the mscorlib assembly.
using System;

// - We need this directive because we are defining an usercontrol.
using System.Windows.Forms;

#endregion

namespace ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design
{
	#region VisualExtenderAlignmentCtrl

	/// <summary>
	/// Control for alignment editor
	/// </summary>
	[Serializable]
	[System.ComponentModel.ToolboxItem (false)]
	[System.ComponentModel.DesignTimeVisible (false)]
	internal class VisualExtenderAlignmentCtrl : UserControl
	{
		#region UI Controls

		/// <summary>
		/// Radio button for choosing the TopLeft alignment.
		/// </summary>
		private ImageRadioButton rbnTopLeft;

		/// <summary>
		/// Radio button for choosing the TopCenter alignment.
		/// </summary>
		private ImageRadioButton rbnTopCenter;

		/// <summary>
		/// Radio button for choosing the TopRight alignment.
		/// </summary>
		private ImageRadioButton rbnTopRight;

		/// <summary>
		/// Radio button for choosing the MiddleLeft alignment.
		/// </summary>
		private ImageRadioButton rbnMidleLeft;

		/// <summary>
		/// Radio button for choosing the MiddleCenter alignment.
		/// </summary>
		private ImageRadioButton rbnMiddleCenter;

		/// <summary>
		/// Radio button for choosing the MiddleRight alignment.
		/// </summary>
		private ImageRadioButton rbnMiddleRight;

		/// <summary>
		/// Radio button for choosing the BottomLeft alignment.
		/// </summary>
		private ImageRadioButton rbnBottomLeft;

		/// <summary>
		/// Radio button for choosing the BottomCenter alignment.
		/// </summary>
		private ImageRadioButton rbnBottomCenter;

		/// <summary>
		/// Radio button for choosing the BottomRight alignment.
		/// </summary>
		private ImageRadioButton rbnBottomRight;

		#endregion

		#region Private Field Members

		/// <summary>
		/// ToolTip for radio buttons
		/// </summary>
		private System.Windows.Forms.ToolTip toolTip1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#endregion

		#region Public constructor

		/// <summary>
		/// The default constructor.
		/// </summary>
		public VisualExtenderAlignmentCtrl ()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent ();
		}

		#endregion

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// Both tests are needed: when disposing is false, as on a finalizer call, managed
			// members must not be touched, and components is null if InitializeComponent did not
			// get far enough to create it.
			if (disposing && components != null)
			{
				// Disposing the container also disposes the ToolTip, because toolTip1 is created
				// with this container further down and so is registered in it.
				components.Dispose ();
			}
			// The base UserControl disposal releases the control itself and, as WinForms does for
			// any control, the child controls in its Controls collection, which includes the nine
			// radio buttons added below.
			base.Dispose (disposing);
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent ()
		{
			// The container has to exist before the ToolTip is built with it, so that Dispose can
			// release the ToolTip through components without holding a separate reference.
			this.components = new System.ComponentModel.Container();
			// Images are looked up by name in the resources tied to this class's type; each button
			// reads three keys of the form "<name>.ImageChecked", "<name>.ImageHover" and
			// "<name>.ImageUnchecked", and a key that is not found gives null, which the Image
			// cast passes through unchanged.
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(VisualExtenderAlignmentCtrl));
			// The nine buttons make up a 3x3 grid with one button per ContentAlignment value, and
			// each field name gives the cell it occupies.
			this.rbnTopLeft = new ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageRadioButton();
			this.rbnTopCenter = new ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageRadioButton();
			this.rbnTopRight = new ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageRadioButton();
			this.rbnMidleLeft = new ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageRadioButton();
			this.rbnMiddleCenter = new ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageRadioButton();
			this.rbnMiddleRight = new ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageRadioButton();
			this.rbnBottomLeft = new ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageRadioButton();
			this.rbnBottomCenter = new ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageRadioButton();
			this.rbnBottomRight = new ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageRadioButton();
			// Passing components here is what ties the ToolTip's lifetime to this control's
			// Dispose.
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			// Layout stays suspended while the nine buttons are configured and added, and is
			// resumed at the end, so no layout pass runs after each individual property change.
			this.SuspendLayout();
			// 
			// rbnTopLeft
			// 
			this.rbnTopLeft.BackColor = System.Drawing.Color.Transparent;
			// Of the nine buttons, only this one has Checked set here; with the others left as
			// they are, the Alignment getter falls through every earlier test and reports TopLeft
			// on a freshly created control until a value is assigned or another cell is clicked.
			this.rbnTopLeft.Checked = true;
			this.rbnTopLeft.ImageChecked = ((System.Drawing.Image)(resources.GetObject("rbnTopLeft.ImageChecked")));
			this.rbnTopLeft.ImageHover = ((System.Drawing.Image)(resources.GetObject("rbnTopLeft.ImageHover")));
			this.rbnTopLeft.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("rbnTopLeft.ImageUnchecked")));
			// The left column sits at x = 1 and the top row at y = 1, leaving a 1-pixel margin
			// against the control's edge.
			this.rbnTopLeft.Location = new System.Drawing.Point(1, 1);
			this.rbnTopLeft.Name = "rbnTopLeft";
			// All buttons share this 10 x 8 size, which sets the 11-pixel horizontal and 9-pixel
			// vertical step between grid cells.
			this.rbnTopLeft.Size = new System.Drawing.Size(10, 8);
			// Tab indices run 13 through 21 in row order from top-left to bottom-right, so
			// keyboard focus crosses each row before moving down; TabStop is set explicitly only
			// on this first button.
			this.rbnTopLeft.TabIndex = 13;
			this.rbnTopLeft.TabStop = true;
			// The tooltip text names the ContentAlignment value the button stands for, in the form
			// "Alignment=<value>", matching the value the Alignment getter returns for it.
			this.toolTip1.SetToolTip(this.rbnTopLeft, "Alignment=TopLeft");
			// Each of the nine buttons is wired to this same click handler whatever its name
			// suggests, so a click on any cell raises AlignmentChanged once; listeners are not
			// told which button was clicked and read the Alignment property instead.
			this.rbnTopLeft.Click += new System.EventHandler(this.rbnBottomCenter_Click);
			// Hover events of every child are forwarded to the user control's own MouseEnter and
			// MouseLeave, so code that watches the whole control sees the pointer entering and
			// leaving the individual buttons.
			this.rbnTopLeft.MouseEnter += new System.EventHandler(this.OnCtrlMouseEnter);
			this.rbnTopLeft.MouseLeave += new System.EventHandler(this.OnCtrlMouseLeave);
			// 
			// rbnTopCenter
			// 
			this.rbnTopCenter.BackColor = System.Drawing.Color.Transparent;
			this.rbnTopCenter.ImageChecked = ((System.Drawing.Image)(resources.GetObject("rbnTopCenter.ImageChecked")));
			this.rbnTopCenter.ImageHover = ((System.Drawing.Image)(resources.GetObject("rbnTopCenter.ImageHover")));
			this.rbnTopCenter.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("rbnTopCenter.ImageUnchecked")));
			// The center column is at x = 12 = 1 + 11, one 10-pixel button width plus a 1-pixel
			// gap to the right of the left column; the right column follows at 12 + 11 = 23.
			this.rbnTopCenter.Location = new System.Drawing.Point(12, 1);
			this.rbnTopCenter.Name = "rbnTopCenter";
			this.rbnTopCenter.Size = new System.Drawing.Size(10, 8);
			this.rbnTopCenter.TabIndex = 14;
			this.toolTip1.SetToolTip(this.rbnTopCenter, "Alignment=TopCenter");
			this.rbnTopCenter.Click += new System.EventHandler(this.rbnBottomCenter_Click);
			this.rbnTopCenter.MouseEnter += new System.EventHandler(this.OnCtrlMouseEnter);
			this.rbnTopCenter.MouseLeave += new System.EventHandler(this.OnCtrlMouseLeave);
			// 
			// rbnTopRight
			// 
			this.rbnTopRight.BackColor = System.Drawing.Color.Transparent;
			this.rbnTopRight.ImageChecked = ((System.Drawing.Image)(resources.GetObject("rbnTopRight.ImageChecked")));
			this.rbnTopRight.ImageHover = ((System.Drawing.Image)(resources.GetObject("rbnTopRight.ImageHover")));
			this.rbnTopRight.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("rbnTopRight.ImageUnchecked")));
			this.rbnTopRight.Location = new System.Drawing.Point(23, 1);
			this.rbnTopRight.Name = "rbnTopRight";
			this.rbnTopRight.Size = new System.Drawing.Size(10, 8);
			this.rbnTopRight.TabIndex = 15;
			this.toolTip1.SetToolTip(this.rbnTopRight, "Alignment=TopRight");
			this.rbnTopRight.Click += new System.EventHandler(this.rbnBottomCenter_Click);
			this.rbnTopRight.MouseEnter += new System.EventHandler(this.OnCtrlMouseEnter);
			this.rbnTopRight.MouseLeave += new System.EventHandler(this.OnCtrlMouseLeave);
			// 
			// rbnMidleLeft
			// 
			this.rbnMidleLeft.BackColor = System.Drawing.Color.Transparent;
			this.rbnMidleLeft.ImageChecked = ((System.Drawing.Image)(resources.GetObject("rbnMidleLeft.ImageChecked")));
			this.rbnMidleLeft.ImageHover = ((System.Drawing.Image)(resources.GetObject("rbnMidleLeft.ImageHover")));
			this.rbnMidleLeft.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("rbnMidleLeft.ImageUnchecked")));
			// The middle row begins at y = 10 = 1 + 9, one 8-pixel button height plus a 1-pixel
			// gap below the top row.
			this.rbnMidleLeft.Location = new System.Drawing.Point(1, 10);
			this.rbnMidleLeft.Name = "rbnMidleLeft";
			this.rbnMidleLeft.Size = new System.Drawing.Size(10, 8);
			this.rbnMidleLeft.TabIndex = 16;
			this.toolTip1.SetToolTip(this.rbnMidleLeft, "Alignment=MiddleLeft");
			this.rbnMidleLeft.Click += new System.EventHandler(this.rbnBottomCenter_Click);
			this.rbnMidleLeft.MouseEnter += new System.EventHandler(this.OnCtrlMouseEnter);
			this.rbnMidleLeft.MouseLeave += new System.EventHandler(this.OnCtrlMouseLeave);
			// 
			// rbnMiddleCenter
			// 
			this.rbnMiddleCenter.BackColor = System.Drawing.Color.Transparent;
			this.rbnMiddleCenter.ImageChecked = ((System.Drawing.Image)(resources.GetObject("rbnMiddleCenter.ImageChecked")));
			this.rbnMiddleCenter.ImageHover = ((System.Drawing.Image)(resources.GetObject("rbnMiddleCenter.ImageHover")));
			this.rbnMiddleCenter.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("rbnMiddleCenter.ImageUnchecked")));
			this.rbnMiddleCenter.Location = new System.Drawing.Point(12, 10);
			this.rbnMiddleCenter.Name = "rbnMiddleCenter";
			this.rbnMiddleCenter.Size = new System.Drawing.Size(10, 8);
			this.rbnMiddleCenter.TabIndex = 17;
			this.toolTip1.SetToolTip(this.rbnMiddleCenter, "Alignment=MiddleCenter");
			this.rbnMiddleCenter.Click += new System.EventHandler(this.rbnBottomCenter_Click);
			this.rbnMiddleCenter.MouseEnter += new System.EventHandler(this.OnCtrlMouseEnter);
			this.rbnMiddleCenter.MouseLeave += new System.EventHandler(this.OnCtrlMouseLeave);
			// 
			// rbnMiddleRight
			// 
			this.rbnMiddleRight.BackColor = System.Drawing.Color.Transparent;
			this.rbnMiddleRight.ImageChecked = ((System.Drawing.Image)(resources.GetObject("rbnMiddleRight.ImageChecked")));
			this.rbnMiddleRight.ImageHover = ((System.Drawing.Image)(resources.GetObject("rbnMiddleRight.ImageHover")));
			this.rbnMiddleRight.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("rbnMiddleRight.ImageUnchecked")));
			this.rbnMiddleRight.Location = new System.Drawing.Point(23, 10);
			this.rbnMiddleRight.Name = "rbnMiddleRight";
			this.rbnMiddleRight.Size = new System.Drawing.Size(10, 8);
			this.rbnMiddleRight.TabIndex = 18;
			this.toolTip1.SetToolTip(this.rbnMiddleRight, "Alignment=MiddleRight");
			this.rbnMiddleRight.Click += new System.EventHandler(this.rbnBottomCenter_Click);
			this.rbnMiddleRight.MouseEnter += new System.EventHandler(this.OnCtrlMouseEnter);
			this.rbnMiddleRight.MouseLeave += new System.EventHandler(this.OnCtrlMouseLeave);
			// 
			// rbnBottomLeft
			// 
			this.rbnBottomLeft.BackColor = System.Drawing.Color.Transparent;
			this.rbnBottomLeft.ImageChecked = ((System.Drawing.Image)(resources.GetObject("rbnBottomLeft.ImageChecked")));
			this.rbnBottomLeft.ImageHover = ((System.Drawing.Image)(resources.GetObject("rbnBottomLeft.ImageHover")));
			this.rbnBottomLeft.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("rbnBottomLeft.ImageUnchecked")));
			// The bottom row is at y = 19 = 10 + 9, the same 9-pixel step as between the top and
			// middle rows; moving or resizing one button means updating every button in its row or
			// column.
			this.rbnBottomLeft.Location = new System.Drawing.Point(1, 19);
			this.rbnBottomLeft.Name = "rbnBottomLeft";
			this.rbnBottomLeft.Size = new System.Drawing.Size(10, 8);
			this.rbnBottomLeft.TabIndex = 19;
			this.toolTip1.SetToolTip(this.rbnBottomLeft, "Alignment=BottomLeft");
			this.rbnBottomLeft.Click += new System.EventHandler(this.rbnBottomCenter_Click);
			this.rbnBottomLeft.MouseEnter += new System.EventHandler(this.OnCtrlMouseEnter);
			this.rbnBottomLeft.MouseLeave += new System.EventHandler(this.OnCtrlMouseLeave);
			// 
			// rbnBottomCenter
			// 
			this.rbnBottomCenter.BackColor = System.Drawing.Color.Transparent;
			this.rbnBottomCenter.ImageChecked = ((System.Drawing.Image)(resources.GetObject("rbnBottomCenter.ImageChecked")));
			this.rbnBottomCenter.ImageHover = ((System.Drawing.Image)(resources.GetObject("rbnBottomCenter.ImageHover")));
			this.rbnBottomCenter.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("rbnBottomCenter.ImageUnchecked")));
			this.rbnBottomCenter.Location = new System.Drawing.Point(12, 19);
			this.rbnBottomCenter.Name = "rbnBottomCenter";
			this.rbnBottomCenter.Size = new System.Drawing.Size(10, 8);
			this.rbnBottomCenter.TabIndex = 20;
			this.toolTip1.SetToolTip(this.rbnBottomCenter, "Alignment=BottomCenter");
			this.rbnBottomCenter.Click += new System.EventHandler(this.rbnBottomCenter_Click);
			this.rbnBottomCenter.MouseEnter += new System.EventHandler(this.OnCtrlMouseEnter);
			this.rbnBottomCenter.MouseLeave += new System.EventHandler(this.OnCtrlMouseLeave);
			// 
			// rbnBottomRight
			// 
			this.rbnBottomRight.BackColor = System.Drawing.Color.Transparent;
			this.rbnBottomRight.ImageChecked = ((System.Drawing.Image)(resources.GetObject("rbnBottomRight.ImageChecked")));
			this.rbnBottomRight.ImageHover = ((System.Drawing.Image)(resources.GetObject("rbnBottomRight.ImageHover")));
			this.rbnBottomRight.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("rbnBottomRight.ImageUnchecked")));
			this.rbnBottomRight.Location = new System.Drawing.Point(23, 19);
			this.rbnBottomRight.Name = "rbnBottomRight";
			this.rbnBottomRight.Size = new System.Drawing.Size(10, 8);
			this.rbnBottomRight.TabIndex = 21;
			this.toolTip1.SetToolTip(this.rbnBottomRight, "Alignment=BottomRight");
			this.rbnBottomRight.Click += new System.EventHandler(this.rbnBottomCenter_Click);
			this.rbnBottomRight.MouseEnter += new System.EventHandler(this.OnCtrlMouseEnter);
			this.rbnBottomRight.MouseLeave += new System.EventHandler(this.OnCtrlMouseLeave);
			// 
			// VisualExtenderAlignmentCtrl
			// 
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			// Buttons are added in reverse grid order, bottom-right first; since no two cells
			// overlap, this order has no visible effect on the layout.
			this.Controls.Add(this.rbnBottomRight);
			this.Controls.Add(this.rbnBottomCenter);
			this.Controls.Add(this.rbnBottomLeft);
			this.Controls.Add(this.rbnMiddleRight);
			this.Controls.Add(this.rbnMiddleCenter);
			this.Controls.Add(this.rbnMidleLeft);
			this.Controls.Add(this.rbnTopRight);
			this.Controls.Add(this.rbnTopCenter);
			this.Controls.Add(this.rbnTopLeft);
			this.Name = "VisualExtenderAlignmentCtrl";
			// 34 x 28 is just large enough for the grid: the right column ends at 23 + 10 = 33 and
			// the bottom row at 19 + 8 = 27, leaving a 1-pixel margin on the far sides as well.
			this.Size = new System.Drawing.Size(34, 28);
			// Passing false resumes layout without forcing an immediate layout pass for the
			// pending changes.
			this.ResumeLayout(false);

		}

		#endregion

		#region AlignmentChanged Event

		/// <summary>
		/// This event occurs when resulting alignment is changed
		/// </summary>
        public event EventHandler AlignmentChanged;

        /// <summary>
        /// Firing the AlignmentChanged event
        /// </summary>
        private void rbnBottomCenter_Click(object sender, EventArgs e)
        {
            // With no subscribers the event field is null and invoking it would throw a
            // NullReferenceException, so clicks do nothing when nobody listens; the sender passed
            // on is this control, not the clicked button, while the button's own arguments are
            // forwarded unchanged.
            if (AlignmentChanged != null)
            {
                // Invokes the delegates. 
                AlignmentChanged(this, e);
            }
        }

		/// <summary>
		/// Receives MouseEnter from any of the nine buttons; the sender is ignored because only the
		/// fact that the pointer entered matters to the container.
		/// </summary>
		private void OnCtrlMouseEnter(object sender, EventArgs e)
		{
			// Calling the protected OnMouseEnter raises this control's own MouseEnter event with
			// the button's original arguments, as if the pointer had entered the user control
			// itself.
			this.OnMouseEnter(e);
		}

		/// <summary>
		/// Counterpart of OnCtrlMouseEnter for the pointer leaving any of the nine buttons.
		/// </summary>
		private void OnCtrlMouseLeave(object sender, EventArgs e)
		{
			// Raises this control's MouseLeave event with the button's original arguments.
			this.OnMouseLeave(e);
		}

		#endregion
	
		#region Alignment

		/// <summary>
		/// Resulting content alignment
		/// </summary>
		public ContentAlignment Alignment
		{
			// The getter scans the buttons in a fixed order, bottom row, then middle, then top,
			// and returns the first one found checked; if several report Checked the earliest in
			// this order wins, and if none of the first eight is checked it returns TopRight
			// without testing rbnTopRight at all.
			get
			{
				// Example: with rbnMiddleRight checked and the others not, the first four tests
				// fail and the fifth returns ContentAlignment.MiddleRight.
				if (this.rbnBottomCenter.Checked == true)
					return ContentAlignment.BottomCenter;
				else if (this.rbnBottomLeft.Checked == true)
					return ContentAlignment.BottomLeft;
				else if (this.rbnBottomRight.Checked == true)
					return ContentAlignment.BottomRight;
				else if (this.rbnMiddleCenter.Checked == true)
					return ContentAlignment.MiddleCenter;
				else if (this.rbnMiddleRight.Checked == true)
					return ContentAlignment.MiddleRight;
				else if (this.rbnMidleLeft.Checked == true)
					return ContentAlignment.MiddleLeft;
				else if (this.rbnTopCenter.Checked == true)
					return ContentAlignment.TopCenter;
				else if (this.rbnTopLeft.Checked == true)
					return ContentAlignment.TopLeft;
				else 
					return ContentAlignment.TopRight;
			}
			// The setter only sets Checked to true on the matching button and does not clear the
			// others here; it also does not call the click handler, so assigning Alignment in code
			// does not itself raise AlignmentChanged.
			set
			{
				// Any value not matched by the first eight tests, which includes TopRight itself
				// and any number that is not a defined ContentAlignment member, ends up checking
				// rbnTopRight.
				if (ContentAlignment.BottomCenter == value)
					rbnBottomCenter.Checked = true;
				else if (ContentAlignment.BottomLeft == value)
					rbnBottomLeft.Checked = true;
				else if (ContentAlignment.BottomRight == value)
					rbnBottomRight.Checked = true;
				else if (ContentAlignment.MiddleCenter == value)
					rbnMiddleCenter.Checked = true;
				else if (ContentAlignment.MiddleRight == value)
					rbnMiddleRight.Checked = true;
				else if (ContentAlignment.MiddleLeft == value)
					rbnMidleLeft.Checked = true;
				else if (ContentAlignment.TopCenter == value)
					rbnTopCenter.Checked = true;
				else if (ContentAlignment.TopLeft == value)
					rbnTopLeft.Checked = true;
				else 
					rbnTopRight.Checked = true;
			}
		}

		#endregion
	}

	#endregion
}
