using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.EntrySet.Design;

namespace ObriRex.EntrySet.Controls.Design 
{
	[ToolboxItem(false), DesignTimeVisible(false)]
	internal class FormattedStringEditor : System.Windows.Forms.UserControl
	{
		#region Member Variables
		internal RichEditBox m_textBox;
		private System.Windows.Forms.ToolBar m_toolBar;
		private System.Windows.Forms.ToolBarButton toolBarButton4;
		private System.Windows.Forms.ToolBarButton toolBarButton8;
		private System.Windows.Forms.ImageList m_toolbarImages;
		private System.Windows.Forms.ToolBarButton m_tbbCut;
		private System.Windows.Forms.ToolBarButton m_tbbCopy;
		private System.Windows.Forms.ToolBarButton m_tbbPaste;
		private System.Windows.Forms.ToolBarButton m_tbbBold;
		private System.Windows.Forms.ToolBarButton m_tbbItalic;
		private System.Windows.Forms.ToolBarButton m_tbbUnderline;
		private System.Windows.Forms.ToolBarButton m_tbbChangeColor;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolBarButton m_tbbStrikeout;
		#endregion

		#region Constructors

		/// <summary>
		/// Constructs a new FormattedStringEditor
		/// </summary>
		public FormattedStringEditor() : base()
		{
			// InitializeComponent must run first, because placing the text box reads
			// m_toolBar.Bottom.
			InitializeComponent();
			
			m_textBox = new RichEditBox();
			m_textBox.Name = "m_textBox";
			
			m_textBox.Anchor = AnchorStyles.Top|AnchorStyles.Bottom|AnchorStyles.Left|AnchorStyles.Right;
			m_textBox.TabIndex = 1;
			m_textBox.Text = "";
			m_textBox.TextChanged += new System.EventHandler(m_textBox_TextChanged);
			m_textBox.SelectionChanged += new EventHandler(m_textBox_SelectionChanged);
			
			this.Controls.Add(m_textBox);
			
			// The text box fills the client area below the toolbar. With a 360x248 control and a
			// 40-high toolbar, it sits at y 40 and is 360x208.
			m_textBox.Location = new System.Drawing.Point(0, m_toolBar.Bottom);
			m_textBox.Size = new System.Drawing.Size(this.ClientSize.Width, this.ClientSize.Height - m_toolBar.Bottom);
			
			m_textBox.ScrollBars = ScrollBars.Both;

			m_textBox.Style.Theme = Theme.Classic;
            m_textBox.Style.BackColor = System.Drawing.Color.White;
            m_textBox.Style.FillStyle = FillStyle.Flat;
		}
		#endregion

		#region Event Handling

		// These are FormattedStringEditor's own event handlers.
		// Handlers wired to child object events are in the next section.

		private void FormattedStringEditor_Resize(object sender, EventArgs e)
		{
			// Repeats the constructor's layout. Keep both in step if the geometry changes.
			m_textBox.Location = new System.Drawing.Point(0, m_toolBar.Bottom);
			m_textBox.Size = new System.Drawing.Size(this.ClientSize.Width, this.ClientSize.Height - m_toolBar.Bottom);
		}

		#endregion

		#region Toolbar Control Implementation

		/// <summary>
		/// Handles the ButtonClick events for all buttons in the toolbar control.
		/// </summary>
		/// <param name="sender">The toolbar control that invoked the handler.</param>
		/// <param name="e">ToolBarButtonClickEventArgs</param>
		private void m_toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// The dispatch keys on ImageIndex, not on button position or Tag. Strikeout uses image
			// 7 and color uses 6, although strikeout comes first on the toolbar. Separators have
			// no image, so they reach the default case.
			switch (e.Button.ImageIndex)
			{
				case 0:
					CutSelectionToClipboard();
					break;
				case 1:
					CopySelectionToClipboard();
					break;
				case 2:
					PasteSelectionFromClipboard();
					break;
				case 3:
					// The toggle button's Pushed state is passed as the on/off flag for the style.
					ChangeSelectionBold(e.Button.Pushed);
					break;
				case 4:
					ChangeSelectionItalic(e.Button.Pushed);
					break;
				case 5:
					ChangeSelectionUnderline(e.Button.Pushed);
					break;
				case 7:
					ChangeSelectionStrikeout(e.Button.Pushed);
					break;
				case 6:
					TriggerSelectionColorChange(); 
					break;
				default: break;
			}
		}

		#endregion

		#region RichEditBox Event Handling

		/// <summary>
		/// Changes the user interface to reflect the change in a new selection.
		/// This tells what characters we would affect, so we have to display
		/// the current state as the user expects.
		/// </summary>
		private void m_textBox_SelectionChanged(object sender, EventArgs e)
		{
			// Syncing the toggle buttons with the selection keeps the next click consistent with
			// what the selection shows.
			m_tbbBold.Pushed	= this.IsSelectedStyle(FontStyle.Bold);
			m_tbbItalic.Pushed	= this.IsSelectedStyle(FontStyle.Italic);
			m_tbbUnderline.Pushed  = this.IsSelectedStyle(FontStyle.Underline);
			m_tbbStrikeout.Pushed  = this.IsSelectedStyle(FontStyle.Strikeout);
		}

		private void m_textBox_TextChanged(object sender, System.EventArgs e)
		{
			// Forwards the text box's TextChanged as FormattedStringChanged, with the same
			// arguments but this editor as sender.
			if(FormattedStringChangedHandler != null)
				FormattedStringChangedHandler(this, e);
		}
		#endregion

		#region Public API

		/// <summary>
		/// Reads and writes TextFormatted, markup tags included, rather than plain Text.
		/// </summary>
		public string FormattedString // markup tags included
		{
			get {return m_textBox.TextFormatted;}
			set {m_textBox.TextFormatted = value;}
		}

		#endregion

		#region Useful methods

		/// <summary>
		/// Cuts the selected text from RichEditBox.
		/// </summary>
		public void CutSelectionToClipboard()
		{
			m_textBox.CutToClipboard();
		}

		/// <summary>
		/// Copies the selected text from RichEditBox.
		/// </summary>
		public void CopySelectionToClipboard() 
		{
			m_textBox.CopyToClipboard();
		}
		
		/// <summary>
		/// Pastes text from clipboard replacing the selecting found in RichEditBox.
		/// </summary>
		public void PasteSelectionFromClipboard() 
		{
			m_textBox.PasteFromClipboard();
		}

		/// <summary>
		/// Toggles the selected text between bold and non-bold.
		/// </summary>
		/// <param name="enable">if true, add bold. If false, remove it.</param>
		public void ChangeSelectionBold(bool enable)
		{
			m_textBox.AlterSelectionFontStyle(FontStyle.Bold, enable);
		}

		/// <summary>
		/// Toggles the selected text between italic and non-italic.
		/// </summary>
		/// <param name="enable">if true, add italic. If false, remove it.</param>
		public void ChangeSelectionItalic(bool enable)
		{
			m_textBox.AlterSelectionFontStyle(FontStyle.Italic, enable);
		}

		/// <summary>
		/// Toggles the selected text between underline and non-underline.
		/// </summary>
		/// <param name="enable">if true, add underline. If false, remove it.</param>
		public void ChangeSelectionUnderline(bool enable)
		{
			m_textBox.AlterSelectionFontStyle(FontStyle.Underline, enable);
		}

		/// <summary>
		/// Toggles the selected text between strikeout and non-strikeout.
		/// </summary>
		/// <param name="enable">if true, add strikeout. If false, remove it.</param>
		public void ChangeSelectionStrikeout(bool enable)
		{
			m_textBox.AlterSelectionFontStyle(FontStyle.Strikeout, enable);
		}

		/// <summary>
		/// Invokes a color dialog and applies the color selected there
		/// to the selected text in RichEditBox.
		/// </summary>
		public void TriggerSelectionColorChange()
		{
			ColorUIEditorForm col = new ColorUIEditorForm();
			// The color is applied only on OK. Cancelling leaves the selection unchanged.
			if(col.ShowDialog() == DialogResult.OK)
				ChangeSelectionColor(col.Color);
		}
		/// <summary>
		/// Changes the forecolor to <paramref name="clr"/> of the selected text in
		/// RichEditBox.
		/// </summary>
		/// <param name="clr">The color to apply.</param>
		public void ChangeSelectionColor(Color clr)
		{
			m_textBox.SelectionColor = clr;
		}
		
		/// <summary>
		/// Informs whether the selected text in in <paramref name="fs"/> style or not.
		/// </summary>
		/// <param name="fs">FontStyle</param>
		/// <returns>bool</returns>
		public bool IsSelectedStyle(FontStyle fs)
		{
			// Returns true if any flag of fs is set in the selection's style. For a single flag,
			// this means that style is on.
			return ((m_textBox.SelectionFontStyle & fs) != 0);
		}

		#endregion

		#region System Methods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if disposing</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Handles processing at load time. Makes the text box use the
		/// editor's fore color.
		/// </summary>
		protected override void OnLoad (EventArgs e)
		{
			base.OnLoad (e);

			// ForeColor is copied once at load. Later changes to the editor's ForeColor are not
			// passed on here.
			m_textBox.ForeColor = this.ForeColor;
		}

		#endregion

		#region Designer Code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormattedStringEditor));
			this.m_toolBar = new System.Windows.Forms.ToolBar();
			this.m_tbbCut = new System.Windows.Forms.ToolBarButton();
			this.m_tbbCopy = new System.Windows.Forms.ToolBarButton();
			this.m_tbbPaste = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton4 = new System.Windows.Forms.ToolBarButton();
			this.m_tbbBold = new System.Windows.Forms.ToolBarButton();
			this.m_tbbItalic = new System.Windows.Forms.ToolBarButton();
			this.m_tbbUnderline = new System.Windows.Forms.ToolBarButton();
			this.m_tbbStrikeout = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton8 = new System.Windows.Forms.ToolBarButton();
			this.m_tbbChangeColor = new System.Windows.Forms.ToolBarButton();
			this.m_toolbarImages = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// toolBar
			// 
			this.m_toolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.m_toolBar.AutoSize = false;
			this.m_toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						 this.m_tbbCut,
																						 this.m_tbbCopy,
																						 this.m_tbbPaste,
																						 this.toolBarButton4,
																						 this.m_tbbBold,
																						 this.m_tbbItalic,
																						 this.m_tbbUnderline,
																						 this.m_tbbStrikeout,
																						 this.toolBarButton8,
																						 this.m_tbbChangeColor});
			this.m_toolBar.ButtonSize = new System.Drawing.Size(27, 27);
			this.m_toolBar.Divider = false;
			this.m_toolBar.DropDownArrows = true;
			this.m_toolBar.ImageList = this.m_toolbarImages;
			this.m_toolBar.Location = new System.Drawing.Point(0, 0);
			this.m_toolBar.Name = "m_toolBar";
			this.m_toolBar.ShowToolTips = true;
			this.m_toolBar.Size = new System.Drawing.Size(360, 40);
			this.m_toolBar.TabIndex = 0;
			this.m_toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.m_toolBar_ButtonClick);
			// 
			// m_tbbCut
			// 
			this.m_tbbCut.ImageIndex = 0;
			this.m_tbbCut.Tag = "0";
			// 
			// m_tbbCopy
			// 
			this.m_tbbCopy.ImageIndex = 1;
			this.m_tbbCopy.Tag = "1";
			// 
			// m_tbbPaste
			// 
			this.m_tbbPaste.ImageIndex = 2;
			this.m_tbbPaste.Tag = "2";
			// 
			// toolBarButton4
			// 
			this.toolBarButton4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// m_tbbBold
			// 
			this.m_tbbBold.ImageIndex = 3;
			this.m_tbbBold.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.m_tbbBold.Tag = "3";
			// 
			// m_tbbItalic
			// 
			this.m_tbbItalic.ImageIndex = 4;
			this.m_tbbItalic.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.m_tbbItalic.Tag = "4";
			// 
			// m_tbbUnderline
			// 
			this.m_tbbUnderline.ImageIndex = 5;
			this.m_tbbUnderline.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.m_tbbUnderline.Tag = "5";
			// 
			// m_tbbStrikeout
			// 
			this.m_tbbStrikeout.ImageIndex = 7;
			this.m_tbbStrikeout.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			// 
			// toolBarButton8
			// 
			this.toolBarButton8.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// m_tbbChangeColor
			// 
			this.m_tbbChangeColor.ImageIndex = 6;
			this.m_tbbChangeColor.Tag = "6";
			// 
			// m_toolbarImages
			// 
			this.m_toolbarImages.ImageSize = new System.Drawing.Size(27, 27);
			this.m_toolbarImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_toolbarImages.ImageStream")));
			this.m_toolbarImages.TransparentColor = System.Drawing.Color.Silver;
			// 
			// FormattedStringEditor
			// 
			this.Controls.Add(this.m_toolBar);
			this.Name = "FormattedStringEditor";
			this.Size = new System.Drawing.Size(360, 248);
			this.Resize += new System.EventHandler(this.FormattedStringEditor_Resize);
			this.ResumeLayout(false);

		}
		#endregion

		#region Events

		/// <summary>
		/// This field is null while no handler is attached, which m_textBox_TextChanged checks
		/// before invoking.
		/// </summary>
		private EventHandler FormattedStringChangedHandler;

		/// <summary>
		/// Fires when a format change is made.
		/// </summary>
		public event EventHandler FormattedStringChanged{
			add{FormattedStringChangedHandler = (EventHandler)System.Delegate.Combine(FormattedStringChangedHandler, value);}
			remove{FormattedStringChangedHandler = (EventHandler)System.Delegate.Remove(FormattedStringChangedHandler, value);}
		}

		#endregion
	}
}
