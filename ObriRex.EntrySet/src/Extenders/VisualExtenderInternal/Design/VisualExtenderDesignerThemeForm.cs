/*
 * Builds a small floating editor for a visual extender's Theme. It edits either the extender's own
 * theme or the theme of a selected control plus the rest of the current selection. Setting
 * SelectedControl or SelectedExtender refreshes the color swatches and brightness marker through
 * UpdateControl. Clicking a swatch opens a color dialog, writes the result into the affected
 * themes and then calls Designer.UpdateCode. The window can be dragged by its top strip or title
 * label, collapses to an 18-pixel strip when the pointer leaves (unless the checkbox is checked),
 * and hides instead of closing.
 */
using System;
using System.Collections;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.EntrySet.Extenders.VisualExtender;
using ObriRex.EntrySet.Design;
using ObriRex.EntrySet.Common;

namespace ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design
{
	using Theme = ObriRex.EntrySet.Extenders.VisualExtender.Theme;
	using Shadow = ObriRex.EntrySet.Extenders.VisualExtender.Shadow;
	/// <summary>
	/// Kept out of the toolbox and the designer surface; it is only shown by code.
	/// </summary>
	[System.ComponentModel.DesignTimeVisible(false)]
	[System.ComponentModel.ToolboxItem(false)]
	class VisualExtenderDesignerThemeForm : VisualExtenderDesignerForm
	{
		public VisualExtenderDesignerThemeForm()
		{
			InitializeComponent();

			// The brightness palette is created here rather than in InitializeComponent. Its
			// height spans from the top of the back-color swatch to the bottom of the
			// selection-color swatch: 60 + 11 - 28 = 43 pixels.
			m_ColorLightCtrl1 = new ColorUIEditorPaletteLightCtrl();
			m_ColorLightCtrl1.Visible = true;
			m_ColorLightCtrl1.Width = 15;
			m_ColorLightCtrl1.Height = this.btnSelectionColor.Top + this.btnSelectionColor.Height - this.btnBackColor.Top;
			m_ColorLightCtrl1.Left = 100;
			m_ColorLightCtrl1.Top = this.btnBackColor.Top;
			m_ColorLightCtrl1.BackColor = Color.Transparent;
			m_ColorLightCtrl1.Tag = this.btnBackColor;
			m_ColorLightCtrl1.ColorPick += new EventHandler(PaletteColorPick);
			this.Controls.Add( m_ColorLightCtrl1 );

			// Captures the expanded height for restoring after a collapse. RecalcLayout must
			// follow because the window region is sized to the current bounds.
			m_OriginalHeight = this.Height;
			this.RecalcLayout();
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(VisualExtenderDesignerThemeForm));
			this.chkCollapseOnLeave = new ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageCheckbox();
			this.btnClose = new ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageButton();
			this.label29 = new System.Windows.Forms.Label();
			this.lblCaption = new System.Windows.Forms.Label();
			this.visualExtenderStyleSourceCtrl1 = new ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.VisualExtenderStyleSourceCtrl();
			this.label15 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.btnSelectionColor = new System.Windows.Forms.Button();
			this.btnForeColor = new System.Windows.Forms.Button();
			this.btnBackColor = new System.Windows.Forms.Button();
			this.btnUndo = new ObriRex.EntrySet.Extenders.VisualExtenderInternal.Design.ImageButton();
			this.SuspendLayout();
			// 
			// chkCollapseOnLeave
			// 
			this.chkCollapseOnLeave.BackColor = System.Drawing.Color.Transparent;
			this.chkCollapseOnLeave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkCollapseOnLeave.BackgroundImage")));
			this.chkCollapseOnLeave.Checked = true;
			this.chkCollapseOnLeave.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCollapseOnLeave.ImageChecked = ((System.Drawing.Image)(resources.GetObject("chkCollapseOnLeave.ImageChecked")));
			this.chkCollapseOnLeave.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("chkCollapseOnLeave.ImageUnchecked")));
			this.chkCollapseOnLeave.Location = new System.Drawing.Point(177, 3);
			this.chkCollapseOnLeave.Name = "chkCollapseOnLeave";
			this.chkCollapseOnLeave.Size = new System.Drawing.Size(13, 12);
			this.chkCollapseOnLeave.TabIndex = 114;
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.Transparent;
			this.btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClose.BackgroundImage")));
			this.btnClose.ImageChecked = ((System.Drawing.Image)(resources.GetObject("btnClose.ImageChecked")));
			this.btnClose.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnClose.ImageHover")));
			this.btnClose.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("btnClose.ImageUnchecked")));
			this.btnClose.Location = new System.Drawing.Point(193, 3);
			this.btnClose.Name = "btnClose";
			this.btnClose.PaintText = false;
			this.btnClose.Pressed = false;
			this.btnClose.Size = new System.Drawing.Size(13, 12);
			this.btnClose.TabIndex = 112;
			this.btnClose.Text = "imageButton1";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// label29
			// 
			this.label29.BackColor = System.Drawing.Color.Transparent;
			this.label29.ForeColor = System.Drawing.Color.White;
			this.label29.Location = new System.Drawing.Point(7, 3);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(167, 14);
			this.label29.TabIndex = 113;
			this.label29.Text = "Theme Visual Editor";
			this.label29.MouseEnter += new System.EventHandler(this.lblCaption_MouseEnter);
			this.label29.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnCtrlMouseUp);
			this.label29.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnCtrlMouseMove);
			this.label29.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnCtrlMouseDown);
			// 
			// lblCaption
			// 
			this.lblCaption.BackColor = System.Drawing.Color.Transparent;
			this.lblCaption.ForeColor = System.Drawing.Color.White;
			this.lblCaption.Location = new System.Drawing.Point(1, 118);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size(187, 17);
			this.lblCaption.TabIndex = 115;
			this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// visualExtenderStyleSourceCtrl1
			// 
			this.visualExtenderStyleSourceCtrl1.BackColor = System.Drawing.Color.Transparent;
			this.visualExtenderStyleSourceCtrl1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.visualExtenderStyleSourceCtrl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.visualExtenderStyleSourceCtrl1.Location = new System.Drawing.Point(192, 79);
			this.visualExtenderStyleSourceCtrl1.Name = "visualExtenderStyleSourceCtrl1";
			this.visualExtenderStyleSourceCtrl1.Size = new System.Drawing.Size(15, 16);
			this.visualExtenderStyleSourceCtrl1.StyleSource = ObriRex.EntrySet.Extenders.VisualExtender.StyleSource.Parent;
			this.visualExtenderStyleSourceCtrl1.TabIndex = 116;
			this.visualExtenderStyleSourceCtrl1.Text = "visualExtenderStyleSourceCtrl1";
			this.visualExtenderStyleSourceCtrl1.TextColor = System.Drawing.Color.Empty;
			this.visualExtenderStyleSourceCtrl1.Click += new System.EventHandler(this.OnStyleSourceChanged);
			// 
			// label15
			// 
			this.label15.BackColor = System.Drawing.Color.Transparent;
			this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(80)))), ((int)(((byte)(145)))));
			this.label15.Location = new System.Drawing.Point(20, 59);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(78, 13);
			this.label15.TabIndex = 122;
			this.label15.Text = "SelectionColor";
			// 
			// label14
			// 
			this.label14.BackColor = System.Drawing.Color.Transparent;
			this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(80)))), ((int)(((byte)(145)))));
			this.label14.Location = new System.Drawing.Point(20, 43);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(72, 13);
			this.label14.TabIndex = 121;
			this.label14.Text = "ForeColor";
			// 
			// label13
			// 
			this.label13.BackColor = System.Drawing.Color.Transparent;
			this.label13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(80)))), ((int)(((byte)(145)))));
			this.label13.Location = new System.Drawing.Point(21, 27);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(72, 13);
			this.label13.TabIndex = 120;
			this.label13.Text = "BackColor";
			// 
			// btnSelectionColor
			// 
			this.btnSelectionColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSelectionColor.Location = new System.Drawing.Point(7, 60);
			this.btnSelectionColor.Name = "btnSelectionColor";
			this.btnSelectionColor.Size = new System.Drawing.Size(11, 11);
			this.btnSelectionColor.TabIndex = 119;
			this.btnSelectionColor.Click += new System.EventHandler(this.btnSelectionColor_Click);
			// 
			// btnForeColor
			// 
			this.btnForeColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnForeColor.Location = new System.Drawing.Point(7, 44);
			this.btnForeColor.Name = "btnForeColor";
			this.btnForeColor.Size = new System.Drawing.Size(11, 11);
			this.btnForeColor.TabIndex = 118;
			this.btnForeColor.Click += new System.EventHandler(this.btnForeColor_Click);
			// 
			// btnBackColor
			// 
			this.btnBackColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnBackColor.Location = new System.Drawing.Point(7, 28);
			this.btnBackColor.Name = "btnBackColor";
			this.btnBackColor.Size = new System.Drawing.Size(11, 11);
			this.btnBackColor.TabIndex = 117;
			this.btnBackColor.Click += new System.EventHandler(this.btnBackColor_Click);
			// 
			// btnUndo
			// 
			this.btnUndo.BackColor = System.Drawing.Color.Transparent;
			this.btnUndo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUndo.BackgroundImage")));
			this.btnUndo.ImageChecked = ((System.Drawing.Image)(resources.GetObject("btnUndo.ImageChecked")));
			this.btnUndo.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnUndo.ImageHover")));
			this.btnUndo.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("btnUndo.ImageUnchecked")));
			this.btnUndo.Location = new System.Drawing.Point(167, 54);
			this.btnUndo.Name = "btnUndo";
			this.btnUndo.PaintText = true;
			this.btnUndo.Pressed = false;
			this.btnUndo.Size = new System.Drawing.Size(39, 18);
			this.btnUndo.TabIndex = 123;
			this.btnUndo.Text = "Undo";
			// 
			// VisualExtenderDesignerThemeForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(211, 98);
			this.Controls.Add(this.btnUndo);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.btnSelectionColor);
			this.Controls.Add(this.btnForeColor);
			this.Controls.Add(this.btnBackColor);
			this.Controls.Add(this.visualExtenderStyleSourceCtrl1);
			this.Controls.Add(this.lblCaption);
			this.Controls.Add(this.chkCollapseOnLeave);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.label29);
			this.Name = "VisualExtenderDesignerThemeForm";
			this.ResumeLayout(false);

		}

		public void UpdateControl()
		{
			try
			{
				// With neither a control nor an extender set, the swatches keep their last colors.
				if( (this.m_SelectedControl == null) && (this.m_Extender == null) )
					return;
			
				// While this flag is set, the swatch and style-source handlers ignore events
				// raised by the value changes below.
				m_InternalUse = true;
				visualExtenderStyleSourceCtrl1.Visible = true;

				if(this.m_Extender != null)
				{
					Theme t = m_Extender.Theme;
					btnBackColor.BackColor		= t.BackColor;
					btnForeColor.BackColor		= t.ForeColor;
					btnSelectionColor.BackColor = t.SelectionColor;
					// Brightness is stored as a percentage, so it is scaled to 0..1 (50 becomes
					// 0.5) before being applied to black for the palette marker.
					m_ColorLightCtrl1.Color		= ColorManager.SetBrightness( Color.Black, t.Brightness / 100.0f );
					// The style-source selector only applies to controls, so it is hidden when
					// editing the extender itself.
					visualExtenderStyleSourceCtrl1.Visible = false;
				}
				
				// If both fields are set, this block runs second and its values replace the
				// extender's.
				if(this.m_SelectedControl != null)
				{
					// This path reads through the Extender field, not m_Extender, so Extender must
					// be assigned before a control is selected.
					this.visualExtenderStyleSourceCtrl1.StyleSource = this.Extender.GetStyleSource( this.m_SelectedControl );
		
					Theme t = this.Extender.GetTheme( this.m_SelectedControl );
					btnBackColor.BackColor  = t.BackColor;
					btnForeColor.BackColor  = t.ForeColor;
					btnSelectionColor.BackColor = t.SelectionColor;
					m_ColorLightCtrl1.Color = ColorManager.SetBrightness( Color.Black, t.Brightness / 100.0f );
				}

				m_InternalUse = false;
			}
			catch
			{
			}
		}
		protected override void OnMouseLeave(EventArgs e) 
		{
			base.OnMouseLeave (e);

			// MouseLeave also fires when the pointer moves onto a child control. The bounds test
			// therefore keeps the form open while the cursor is still strictly inside it.
			if(!chkCollapseOnLeave.Checked)
			{
				if( Cursor.Position.X > this.Left &&
					Cursor.Position.X < this.Left + this.Width &&
					Cursor.Position.Y > this.Top)
				{
					if(Cursor.Position.Y < this.Top + this.Height)
						return;
				}

				// 18 pixels leaves only the title strip visible.
				this.Height = 18;
				lblCaption.Visible = false;
				this.RecalcLayout();
			}
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter (e);
			
			if(this.Height != m_OriginalHeight)
			{
				this.Height = m_OriginalHeight;
				lblCaption.Visible = true;
				this.RecalcLayout();
			}
		}

		/// <summary>
		/// label29 is wired here, so hovering the title text also re-expands a collapsed form.
		/// </summary>
		private void lblCaption_MouseEnter(object sender, EventArgs e)
		{
			if(this.Height != m_OriginalHeight)
			{
				this.Height = m_OriginalHeight;
				lblCaption.Visible = true;
				this.RecalcLayout();
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);

			// A drag only starts in the top 21 pixels. The title label forwards its own
			// coordinates, and it is 14 pixels high, so presses on it always start a drag.
			if(e.Y < 21)
				m_Move = true;
			else 
				m_Move = false;

			// Screen coordinates are used so that deltas stay valid whether the form or a
			// forwarding label raised the event.
			m_LastMouse = Cursor.Position;

		}
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp (e);

			m_Move = false;

		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove (e);

			// Moves the form by the change between successive screen positions. For example, going
			// from (100,200) to (105,198) adds 5 to Left and subtracts 2 from Top. The last
			// position is updated even when not dragging.
			Point lastMouse = m_LastMouse;

			Point currentMouse = Cursor.Position;
			m_LastMouse = Cursor.Position;

			if(m_Move)
			{
				this.SuspendLayout();
				this.Left += currentMouse.X - lastMouse.X;
				this.Top += currentMouse.Y - lastMouse.Y;
				this.ResumeLayout(true);
			}


		}
		private void OnCtrlMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			OnMouseDown(e);
		}

		private void OnCtrlMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			OnMouseMove(e);
		}

		private void OnCtrlMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			OnMouseUp(e);
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged (e);

			if(this.Visible)
				this.UpdateControl();

			// Every show or hide resets the form to its expanded state.
			this.Height = m_OriginalHeight;
			lblCaption.Visible = true;
			this.RecalcLayout();
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			// Cancelling the close keeps this instance alive so it can be shown again.
			e.Cancel = true;
			base.OnClosing(e);
			this.Hide();
		}
		
		/// <summary>
		/// Clips the four corners into rounded shapes by removing 4 pixels on the outer row, 2 on
		/// the next, and 1 on each of the following two. This must be rerun after every height
		/// change.
		/// </summary>
		void RecalcLayout()
		{			
			Rectangle fr = new Rectangle(0, 0, this.Width, this.Height);
			Region reg = new Region(fr);
			reg.Exclude(new Rectangle(0, 0, 4, 1));
			reg.Exclude(new Rectangle(this.Width - 4, 0, 4, 1));
			reg.Exclude(new Rectangle(0, 1, 2, 1));
			reg.Exclude(new Rectangle(this.Width - 2, 1, 2, 1));
			reg.Exclude(new Rectangle(0, 2, 1, 1));
			reg.Exclude(new Rectangle(this.Width - 1, 2, 1, 1));
			reg.Exclude(new Rectangle(0, 3, 1, 1));
			reg.Exclude(new Rectangle(this.Width - 1, 3, 1, 1));

			reg.Exclude(new Rectangle(0, this.Height - 1, 4, 1));
			reg.Exclude(new Rectangle(this.Width - 4, this.Height - 1, 4, 1));
			reg.Exclude(new Rectangle(0, this.Height - 2, 2, 1));
			reg.Exclude(new Rectangle(this.Width - 2, this.Height - 2, 2, 1));
			reg.Exclude(new Rectangle(0, this.Height - 3, 1, 1));
			reg.Exclude(new Rectangle(this.Width - 1, this.Height - 3, 1, 1));
			reg.Exclude(new Rectangle(0, this.Height - 4, 1, 1));
			reg.Exclude(new Rectangle(this.Width - 1, this.Height - 4, 1, 1));
			this.Region = reg;
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Hide();
		}

		public Control SelectedControl
		{
			get
			{
				return this.m_SelectedControl;
			}
			set
			{
				// Reassigning the same control does nothing and does not refresh.
				if(value == this.m_SelectedControl)
					return;
				
				// Selecting a control clears the extender, so the handlers take the control path.
				m_Extender = null;
				this.m_SelectedControl = value;
				this.UpdateControl();

				if(this.m_SelectedControl != null)
				{
					lblCaption.Text = value.Name;
				}
				else
				{
					lblCaption.Text = "No control selected";
				}
			}
		}
		
		/// <summary>
		/// The handlers iterate this collection without a null check whenever a control is
		/// selected. Entries that are not Controls are skipped.
		/// </summary>
		public System.Collections.ICollection Selection
		{
			get
			{
				return this.m_Selection;
			}
			set
			{
				this.m_Selection = value;
			}
		}

		public ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender SelectedExtender
		{
			get
			{
				return this.m_Extender;
			}
			set
			{
				if(value == this.m_Extender)
					return;

				this.m_Extender = value;
				this.UpdateControl();

				if (m_Extender != null)
				{
					lblCaption.Text = "Visual Extender";
				}
				else
				{
					lblCaption.Text = "No control selected";
				}
			}
		}



		/// <summary>
		/// True only while UpdateControl is pushing theme values into the swatches.
		/// </summary>
		private bool m_InternalUse;

		/// <summary>
		/// Told to regenerate code after every theme or style-source edit, so it must be set before
		/// any edit.
		/// </summary>
		internal VisualExtenderDesigner Designer;
		/// <summary>
		/// The extender used for per-control themes. It is separate from m_Extender, which is set
		/// only through SelectedExtender.
		/// </summary>
		internal ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender Extender;

		Control			m_SelectedControl;
		System.Collections.ICollection m_Selection;
		ObriRex.EntrySet.Extenders.VisualExtender.VisualExtender m_Extender;

		Point m_LastMouse;
		bool m_Move;

		private void btnBackColor_Click(object sender, System.EventArgs e)
		{
			if( (this.m_SelectedControl == null) && (this.m_Extender == null) )
				return;
			
			if(m_InternalUse)
				return;

			ColorUIEditorForm cf = new ColorUIEditorForm();
			// The sender is the swatch button, so the dialog opens on its current color.
			// Cancelling leaves every theme unchanged.
			cf.Color = ((Control)sender).BackColor;

			if(cf.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			((Control)sender).BackColor = cf.Color;
			if(this.m_Extender != null)
			{
				Theme t = m_Extender.Theme;
				t.BackColor = cf.Color;
			}

			if(this.m_SelectedControl != null)
			{
				Theme t = this.Extender.GetTheme( this.m_SelectedControl );
				t.BackColor = cf.Color;

				// The primary control is updated first, then every control in the selection; a
				// control in both gets the same color twice.
				foreach(object ctrl in this.m_Selection)
				{
					Control c = ctrl as Control;
					if(c != null)
					{
						t = this.Extender.GetTheme( c );
						t.BackColor = cf.Color;
					}
				}
			}
			
			this.Designer.UpdateCode();
		}

		/// <summary>
		/// Same flow as the back-color handler, but it writes ForeColor.
		/// </summary>
		private void btnForeColor_Click(object sender, System.EventArgs e)
		{
			if( (this.m_SelectedControl == null) && (this.m_Extender == null) )
				return;
			
			if(m_InternalUse)
				return;

			ColorUIEditorForm cf = new ColorUIEditorForm();
			cf.Color = ((Control)sender).BackColor;

			if(cf.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			((Control)sender).BackColor = cf.Color;
			if(this.m_Extender != null)
			{
				Theme t = m_Extender.Theme;
				t.ForeColor = cf.Color;
			}

			if(this.m_SelectedControl != null)
			{
				Theme t = this.Extender.GetTheme( this.m_SelectedControl );
				t.ForeColor = cf.Color;

				foreach(object ctrl in this.m_Selection)
				{
					Control c = ctrl as Control;
					if(c != null)
					{
						t = this.Extender.GetTheme( c );
						t.ForeColor = cf.Color;
					}
				}
			}

			this.Designer.UpdateCode();
		}

		/// <summary>
		/// Same flow as the back-color handler, but it writes SelectionColor.
		/// </summary>
		private void btnSelectionColor_Click(object sender, System.EventArgs e)
		{
			if( (this.m_SelectedControl == null) && (this.m_Extender == null) )
				return;
			
			if(m_InternalUse)
				return;

			ColorUIEditorForm cf = new ColorUIEditorForm();
			cf.Color = ((Control)sender).BackColor;

			if(cf.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			((Control)sender).BackColor = cf.Color;
			if(this.m_Extender != null)
			{
				Theme t = m_Extender.Theme;
				t.SelectionColor = cf.Color;
			}

			if(this.m_SelectedControl != null)
			{
				Theme t = this.Extender.GetTheme( this.m_SelectedControl );
				t.SelectionColor = cf.Color;

				foreach(object ctrl in this.m_Selection)
				{
					Control c = ctrl as Control;
					if(c != null)
					{
						t = this.Extender.GetTheme( c );
						t.SelectionColor = cf.Color;
					}
				}
			}

			this.Designer.UpdateCode();
		}

		private void OnStyleSourceChanged(object sender, System.EventArgs e)
		{
			if(this.m_InternalUse)
				return;

			// The new style source is applied only to controls in Selection, and only when a
			// control is selected.
			if(this.m_SelectedControl == null)
				return;

			foreach(object ctrl in this.m_Selection)
			{
				Control c = ctrl as Control;
				if(c != null)
				{
					this.Extender.SetStyleSource(c, visualExtenderStyleSourceCtrl1.StyleSource);
				}
			}

			this.Designer.UpdateCode();
		}
		/// <summary>
		/// Takes the lightness of the picked color and clamps it to 0.005..0.999. It then stores
		/// the lightness as a truncated percentage: 0.734 becomes 73 and 0.999 becomes 99. Unlike
		/// the swatch handlers, this one does not check m_InternalUse, and it touches only controls
		/// in Selection.
		/// </summary>
		private void PaletteColorPick(object sender, EventArgs e)
		{
			ColorUIEditorPaletteLightCtrl ctrl = sender as ColorUIEditorPaletteLightCtrl;
			if(ctrl == null)
				return;

			ctrl.Color = ((ColorUIEditorPaletteCtrl.ColorPickEventArgs)e).Color;

			ColorManager.HLS hls = ColorManager.RGB_to_HLS( ctrl.Color );

			double brightness = hls.L;
			if( brightness < 0.005 ) brightness = 0.005;
			if( brightness > 0.999 ) brightness = 0.999;

			if(this.m_Extender != null)
			{
				Theme t = m_Extender.Theme;
				t.Brightness = (int)(brightness * 100);
			}

			if(this.m_SelectedControl != null)
			{
				foreach(object ctrl2 in this.m_Selection)
				{
					Control c = ctrl2 as Control;
					if(c != null)
					{
						Theme t = this.Extender.GetTheme( c );
						t.Brightness = (int)(brightness * 100);
					}
				}
			}

			this.Designer.UpdateCode();
		}

		/// <summary>
		/// Created and positioned in the constructor, after InitializeComponent has placed the
		/// swatches it aligns with.
		/// </summary>
		private ColorUIEditorPaletteLightCtrl m_ColorLightCtrl1;
		private ImageCheckbox chkCollapseOnLeave;
		private ImageButton btnClose;
		private System.Windows.Forms.Label lblCaption;
		private VisualExtenderStyleSourceCtrl visualExtenderStyleSourceCtrl1;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Button btnSelectionColor;
		private System.Windows.Forms.Button btnForeColor;
		private System.Windows.Forms.Button btnBackColor;
		private ImageButton btnUndo;
		private System.Windows.Forms.Label label29;
	}
}
