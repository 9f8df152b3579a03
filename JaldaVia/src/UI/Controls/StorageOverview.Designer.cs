using Microsoft.VisualBasic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace JaldaVia.UI.Controls
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class StorageOverview : JaldaVia.UI.Base.BaseUserControl
    {
        [DebuggerNonUserCode()]
        public StorageOverview()
        {
            InitializeComponent();
        }

        // UserControl remplace la méthode Dispose pour nettoyer la liste des composants.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Requise par le Concepteur Windows Form
        private System.ComponentModel.IContainer components;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windows Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            LabelTitle = new Label();
            LabelSpace = new Label();
            PanelLine = new Panel();
            PictureBoxIcon = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)PictureBoxIcon).BeginInit();
            SuspendLayout();
            // 
            // LabelTitle
            // 
            LabelTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            LabelTitle.AutoEllipsis = true;
            LabelTitle.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            LabelTitle.Location = new Point(41, 3);
            LabelTitle.Name = "LabelTitle";
            LabelTitle.Size = new Size(130, 20);
            LabelTitle.TabIndex = 10;
            LabelTitle.Text = "MyStorage";
            // 
            // LabelSpace
            // 
            LabelSpace.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            LabelSpace.AutoEllipsis = true;
            LabelSpace.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            LabelSpace.Location = new Point(41, 23);
            LabelSpace.Name = "LabelSpace";
            LabelSpace.Size = new Size(86, 16);
            LabelSpace.TabIndex = 12;
            LabelSpace.Text = "254.0 KB";
            // 
            // PanelLine
            // 
            PanelLine.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            PanelLine.BorderStyle = BorderStyle.FixedSingle;
            PanelLine.Location = new Point(0, 47);
            PanelLine.Name = "PanelLine";
            PanelLine.Size = new Size(175, 1);
            PanelLine.TabIndex = 13;
            // 
            // PictureBoxIcon
            // 
            PictureBoxIcon.Image = My.Resources.Resources.Folder2;
            PictureBoxIcon.Location = new Point(3, 3);
            PictureBoxIcon.Name = "PictureBoxIcon";
            PictureBoxIcon.Size = new Size(32, 32);
            PictureBoxIcon.SizeMode = PictureBoxSizeMode.AutoSize;
            PictureBoxIcon.TabIndex = 5;
            PictureBoxIcon.TabStop = false;
            // 
            // StorageOverview
            // 
            BackColor = Color.Transparent;
            Controls.Add(PanelLine);
            Controls.Add(LabelSpace);
            Controls.Add(LabelTitle);
            Controls.Add(PictureBoxIcon);
            Name = "StorageOverview";
            Size = new Size(175, 50);
            ((System.ComponentModel.ISupportInitialize)PictureBoxIcon).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual PictureBox PictureBoxIcon { get; set; }
        internal virtual Label LabelTitle { get; set; }
        internal virtual Label LabelSpace { get; set; }
        internal virtual Panel PanelLine { get; set; }
    }
}
