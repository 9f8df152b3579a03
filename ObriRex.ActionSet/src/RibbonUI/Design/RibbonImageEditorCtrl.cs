/*
 * Drop-down control for choosing a ribbon image from clip art: the constructor fills a gallery
 * with one item for every RibbonClipArtType name, paired with the image RibbonClipArt returns for
 * that name. Picking a gallery item stores its image as Value and closes the drop-down through the
 * editor service passed to the second constructor. A second tab holds a disabled text box and a
 * Load button.
 */
#region Ribbon (Windows Vista)

using System.ComponentModel;
using System.Windows.Forms;
using ObriRex.ActionSet.Design;
using System;

namespace ObriRex.ActionSet.RibbonUI.Design
{
    [DesignTimeVisible(false),
       ToolboxItem(false)]
    class RibbonImageEditorCtrl : UserControl
    {
        private System.Drawing.Image m_Image;

        #region Construction

        public RibbonImageEditorCtrl()
        {
            InitializeComponent();
	        // Layout is suspended while the items are added and resumed once after the loop.
	        ribbonGallery1.SuspendLayout();
	        	
	        // Enum.GetNames returns names ordered by underlying value, which sets the gallery's
	        // item order.
	        string[] names = Enum.GetNames(typeof(RibbonClipArtType));

	        foreach (string s in names)
	        {
		        ribbonGallery1.Items.Add(
			        new RibbonGalleryItem(s, RibbonClipArt.GetClipArtImage(s), null)
			       );
	        }
            ribbonGallery1.ResumeLayout();
	        // The handler is attached only after the gallery is filled.
	        ribbonGallery1.SelectionChanged += new System.EventHandler(ribbonGallery1_SelectionChanged);
		}


        /// <summary>
        /// Calls this() first, so the gallery is built before the starting image and editor service
        /// are stored.
        /// </summary>
        public RibbonImageEditorCtrl(System.Drawing.Image image, System.Windows.Forms.Design.IWindowsFormsEditorService service)
            : this()
        {
            m_Image = image;
            m_Service = service;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Gallery items are cleared before the designer components are disposed.
                ribbonGallery1.Items.Clear();
                if (components != null)
                    components.Dispose();
             
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbonControl1 = new ObriRex.ActionSet.RibbonUI.RibbonControl();
            this.ribbonPage1 = new ObriRex.ActionSet.RibbonUI.RibbonTab();
            this.ribbonPage2 = new ObriRex.ActionSet.RibbonUI.RibbonTab();
            this.ribbonGallery1 = new ObriRex.ActionSet.RibbonUI.RibbonGalleryDropDown();
            this.ribbonLayoutPanel1 = new ObriRex.ActionSet.RibbonUI.RibbonLayoutPanel();
            this.ribbonTextBox1 = new ObriRex.ActionSet.RibbonUI.RibbonTextBox();
            this.ribbonButton1 = new ObriRex.ActionSet.RibbonUI.RibbonButton();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            this.ribbonControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonPage1)).BeginInit();
            this.ribbonPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonPage2)).BeginInit();
            this.ribbonPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonLayoutPanel1)).BeginInit();
            this.ribbonLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.BackColor = System.Drawing.Color.Transparent;
            this.ribbonControl1.Controls.Add(this.ribbonPage1);
            this.ribbonControl1.Controls.Add(this.ribbonPage2);
            this.ribbonControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.ribbonControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Tabs.Add(this.ribbonPage1);
            this.ribbonControl1.Tabs.Add(this.ribbonPage2);
            this.ribbonControl1.Size = new System.Drawing.Size(366, 108);
            this.ribbonControl1.TabIndex = 1;
            this.ribbonControl1.Text = "ribbonControl1";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Controls.Add(this.ribbonGallery1);
            this.ribbonPage1.Cursor = System.Windows.Forms.Cursors.Default;
            this.ribbonPage1.Location = new System.Drawing.Point(0, 25);
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Size = new System.Drawing.Size(366, 83);
            this.ribbonPage1.TabIndex = 0;
            this.ribbonPage1.Text = "Gallery";
            // 
            // ribbonPage2
            // 
            this.ribbonPage2.Controls.Add(this.ribbonLayoutPanel1);
            this.ribbonPage2.Cursor = System.Windows.Forms.Cursors.Default;
            this.ribbonPage2.Location = new System.Drawing.Point(0, 25);
            this.ribbonPage2.Name = "ribbonPage2";
            this.ribbonPage2.Size = new System.Drawing.Size(366, 83);
            this.ribbonPage2.TabIndex = 2;
            this.ribbonPage2.Text = "File";
            // 
            // ribbonGallery1
            // 
            this.ribbonGallery1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ribbonGallery1.Cursor = System.Windows.Forms.Cursors.Default;
            this.ribbonGallery1.Location = new System.Drawing.Point(3, 3);
            this.ribbonGallery1.Name = "ribbonGallery1";
            this.ribbonGallery1.Size = new System.Drawing.Size(355, 76);
            this.ribbonGallery1.TabIndex = 2;
            this.ribbonGallery1.Text = "ribbonGallery1";
            // 
            // ribbonLayoutPanel1
            // 
            this.ribbonLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.ribbonLayoutPanel1.Controls.Add(this.ribbonTextBox1);
            this.ribbonLayoutPanel1.Controls.Add(this.ribbonButton1);
            this.ribbonLayoutPanel1.Cursor = System.Windows.Forms.Cursors.Default;
            this.ribbonLayoutPanel1.LayoutType = ObriRex.ActionSet.RibbonUI.RibbonLayoutType.Free;
            this.ribbonLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.ribbonLayoutPanel1.Name = "ribbonLayoutPanel1";
            this.ribbonLayoutPanel1.Size = new System.Drawing.Size(357, 76);
            this.ribbonLayoutPanel1.TabIndex = 3;
            this.ribbonLayoutPanel1.Text = "ribbonLayoutPanel1";
            // 
            // ribbonTextBox1
            // 
            this.ribbonTextBox1.BackColor = System.Drawing.Color.Transparent;
            this.ribbonTextBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.ribbonTextBox1.Enabled = false;
            this.ribbonTextBox1.Location = new System.Drawing.Point(6, 10);
            this.ribbonTextBox1.Name = "ribbonTextBox1";
            this.ribbonTextBox1.Size = new System.Drawing.Size(222, 22);
            this.ribbonTextBox1.TabIndex = 0;
            this.ribbonTextBox1.Text = "(load image file)";
            // 
            // ribbonButton1
            // 
            this.ribbonButton1.Cursor = System.Windows.Forms.Cursors.Default;
            this.ribbonButton1.Image = null;
            this.ribbonButton1.Location = new System.Drawing.Point(239, 10);
            this.ribbonButton1.Name = "ribbonButton1";
            this.ribbonButton1.Size = new System.Drawing.Size(40, 23);
            this.ribbonButton1.TabIndex = 1;
            this.ribbonButton1.Text = "Load";
            this.ribbonButton1.Click += new System.EventHandler(this.ribbonButton1_Click);
            // 
            // RibbonImageEditorCtrl
            // 
            this.Controls.Add(this.ribbonControl1);
            this.Name = "RibbonImageEditorCtrl";
            this.Size = new System.Drawing.Size(366, 108);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            this.ribbonControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonPage1)).EndInit();
            this.ribbonPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonPage2)).EndInit();
            this.ribbonPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonLayoutPanel1)).EndInit();
            this.ribbonLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void ribbonButton1_Click(object sender, System.EventArgs e)
        {
        }

        private void ribbonGallery1_SelectionChanged(object sender, System.EventArgs e)
        {
            // A cleared selection sets Value to null instead of keeping the previous image.
            if (ribbonGallery1.SelectedItem != null)
                this.m_Image = ribbonGallery1.SelectedItem.Image;
            else
                m_Image = null;
            
            // The drop-down closes on every selection change, including a cleared one.
            m_Service.CloseDropDown();
        }
        #endregion

        #region Public properties

        /// <summary>
        /// Holds the starting image or the last gallery pick; setting it does not change the
        /// gallery's selection.
        /// </summary>
        public System.Drawing.Image Value
        {
            get
            {
                return m_Image;
            }
            set
            {
                m_Image = value;
            }
        }

        #endregion

        #region Respective Controls
        private System.ComponentModel.Container components;
        private ObriRex.ActionSet.RibbonUI.RibbonControl ribbonControl1;
        private ObriRex.ActionSet.RibbonUI.RibbonTab ribbonPage1;
        private ObriRex.ActionSet.RibbonUI.RibbonTab ribbonPage2;
        private ObriRex.ActionSet.RibbonUI.RibbonGalleryDropDown ribbonGallery1;
        private ObriRex.ActionSet.RibbonUI.RibbonLayoutPanel ribbonLayoutPanel1;
        private ObriRex.ActionSet.RibbonUI.RibbonTextBox ribbonTextBox1;
        private ObriRex.ActionSet.RibbonUI.RibbonButton ribbonButton1;

        /// <summary>
        /// Editor service that hosts this drop-down; only the two-argument constructor sets it.
        /// </summary>
        private System.Windows.Forms.Design.IWindowsFormsEditorService m_Service;

        #endregion
    }
       #endregion
}
