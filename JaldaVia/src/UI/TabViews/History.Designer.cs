using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace JaldaVia.UI.TabViews;

[DesignerGenerated()]
public class History : UI.Base.BaseTabViewControl
{

[DebuggerNonUserCode()]
    public History()
    {
        Load += History_Load;
        __ENCAddToList(this);
        InitializeComponent();
    }
    
		// Control overrides dispose to clean up the component list.
    [DebuggerNonUserCode()]
    protected override void Dispose(bool disposing)
    {
        try
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
        }
        finally
        {
            base.Dispose(disposing);
        }
    }
		// Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

    [AccessedThroughProperty("DataGridViewHistory")]
    private DataGridView _DataGridViewHistory;
    [AccessedThroughProperty("ColumnDated")]
    private DataGridViewTextBoxColumn _ColumnDated;
    [AccessedThroughProperty("ColumnBackupRestore")]
    private DataGridViewTextBoxColumn _ColumnBackupRestore;
    [AccessedThroughProperty("ColumnBackupFile")]
    private DataGridViewTextBoxColumn _ColumnBackupFile;
    [AccessedThroughProperty("ColumnFileSize")]
    private DataGridViewTextBoxColumn _ColumnFileSize;
    [AccessedThroughProperty("ColumnBackupStart")]
    private DataGridViewTextBoxColumn _ColumnBackupStart;
    [AccessedThroughProperty("ColumnBackupEnd")]
    private DataGridViewTextBoxColumn _ColumnBackupEnd;
    [AccessedThroughProperty("ColumnDuration")]
    private DataGridViewTextBoxColumn _ColumnDuration;
    [AccessedThroughProperty("ColumnAttempts")]
    private DataGridViewTextBoxColumn _ColumnAttempts;
    [AccessedThroughProperty("ColumnBlank")]
    private DataGridViewTextBoxColumn _ColumnBlank;

    // NOTE: The following procedure is required by the Windows Form Designer
    // It can be modified using the Windows Form Designer.  
    // Do not modify it using the code editor.
    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.DataGridViewHistory = new System.Windows.Forms.DataGridView();
            this.ColumnDated = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnBackupRestore = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnBackupFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnFileSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnBackupStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnBackupEnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDuration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnAttempts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnBlank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)this.DataGridViewHistory).BeginInit();
            this.SuspendLayout();
            // 
            // DataGridViewHistory
            // 
            this.DataGridViewHistory.AllowUserToAddRows = false;
            this.DataGridViewHistory.AllowUserToDeleteRows = false;
            this.DataGridViewHistory.AllowUserToOrderColumns = true;
            this.DataGridViewHistory.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHistory.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGridViewHistory.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DataGridViewHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHistory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.ColumnDated, this.ColumnBackupRestore, this.ColumnBackupFile, this.ColumnFileSize, this.ColumnBackupStart, this.ColumnBackupEnd, this.ColumnDuration, this.ColumnAttempts, this.ColumnBlank });
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGridViewHistory.DefaultCellStyle = dataGridViewCellStyle2;
            this.DataGridViewHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridViewHistory.Location = new System.Drawing.Point(0, 0);
            this.DataGridViewHistory.Name = "DataGridViewHistory";
            this.DataGridViewHistory.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Conversions.ToByte(0));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGridViewHistory.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.DataGridViewHistory.RowHeadersVisible = false;
            this.DataGridViewHistory.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGridViewHistory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DataGridViewHistory.ShowEditingIcon = false;
            this.DataGridViewHistory.Size = new System.Drawing.Size(800, 600);
            this.DataGridViewHistory.TabIndex = 0;
            // 
            // ColumnDated
            // 
            this.ColumnDated.HeaderText = "Dated";
            this.ColumnDated.Name = "ColumnDated";
            this.ColumnDated.ReadOnly = true;
            this.ColumnDated.Width = 150;
            // 
            // ColumnBackupRestore
            // 
            this.ColumnBackupRestore.HeaderText = "Backup/Restore";
            this.ColumnBackupRestore.Name = "ColumnBackupRestore";
            this.ColumnBackupRestore.ReadOnly = true;
            // 
            // ColumnBackupFile
            // 
            this.ColumnBackupFile.HeaderText = "Backup File";
            this.ColumnBackupFile.Name = "ColumnBackupFile";
            this.ColumnBackupFile.ReadOnly = true;
            this.ColumnBackupFile.Width = 300;
            // 
            // ColumnFileSize
            // 
            this.ColumnFileSize.HeaderText = "File Size";
            this.ColumnFileSize.Name = "ColumnFileSize";
            this.ColumnFileSize.ReadOnly = true;
            // 
            // ColumnBackupStart
            // 
            this.ColumnBackupStart.HeaderText = "Start Time";
            this.ColumnBackupStart.Name = "ColumnBackupStart";
            this.ColumnBackupStart.ReadOnly = true;
            // 
            // ColumnBackupEnd
            // 
            this.ColumnBackupEnd.HeaderText = "End Time";
            this.ColumnBackupEnd.Name = "ColumnBackupEnd";
            this.ColumnBackupEnd.ReadOnly = true;
            // 
            // ColumnDuration
            // 
            this.ColumnDuration.HeaderText = "Duration";
            this.ColumnDuration.Name = "ColumnDuration";
            this.ColumnDuration.ReadOnly = true;
            // 
            // ColumnAttempts
            // 
            this.ColumnAttempts.HeaderText = "Attempts";
            this.ColumnAttempts.Name = "ColumnAttempts";
            this.ColumnAttempts.ReadOnly = true;
            // 
            // ColumnBlank
            // 
            this.ColumnBlank.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnBlank.HeaderText = "";
            this.ColumnBlank.Name = "ColumnBlank";
            this.ColumnBlank.ReadOnly = true;
            // 
            // History
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DataGridViewHistory);
            this.Name = "History";
            this.Size = new System.Drawing.Size(800, 600);
            ((System.ComponentModel.ISupportInitialize)this.DataGridViewHistory).EndInit();
            this.ResumeLayout(false);
        }
    internal virtual DataGridView DataGridViewHistory { get => _DataGridViewHistory; [MethodImpl(MethodImplOptions.Synchronized)] set => _DataGridViewHistory = value; }

    internal virtual DataGridViewTextBoxColumn ColumnDated { get => _ColumnDated; [MethodImpl(MethodImplOptions.Synchronized)] set => _ColumnDated = value; }

    internal virtual DataGridViewTextBoxColumn ColumnBackupRestore { get => _ColumnBackupRestore; [MethodImpl(MethodImplOptions.Synchronized)] set => _ColumnBackupRestore = value; }

    internal virtual DataGridViewTextBoxColumn ColumnBackupFile { get => _ColumnBackupFile; [MethodImpl(MethodImplOptions.Synchronized)] set => _ColumnBackupFile = value; }

    internal virtual DataGridViewTextBoxColumn ColumnFileSize { get => _ColumnFileSize; [MethodImpl(MethodImplOptions.Synchronized)] set => _ColumnFileSize = value; }

    internal virtual DataGridViewTextBoxColumn ColumnBackupStart { get => _ColumnBackupStart; [MethodImpl(MethodImplOptions.Synchronized)] set => _ColumnBackupStart = value; }

    internal virtual DataGridViewTextBoxColumn ColumnBackupEnd { get => _ColumnBackupEnd; [MethodImpl(MethodImplOptions.Synchronized)] set => _ColumnBackupEnd = value; }

    internal virtual DataGridViewTextBoxColumn ColumnDuration { get => _ColumnDuration; [MethodImpl(MethodImplOptions.Synchronized)] set => _ColumnDuration = value; }

    internal virtual DataGridViewTextBoxColumn ColumnAttempts { get => _ColumnAttempts; [MethodImpl(MethodImplOptions.Synchronized)] set => _ColumnAttempts = value; }

    internal virtual DataGridViewTextBoxColumn ColumnBlank { get => _ColumnBlank; [MethodImpl(MethodImplOptions.Synchronized)] set => _ColumnBlank = value; }
    private static List<WeakReference> __ENCList = new List<WeakReference>();
    [DebuggerNonUserCode()]
    private static void __ENCAddToList(object value)
    {
        List<WeakReference> list = __ENCList;
        lock (list)
        {
            if (__ENCList.Count == __ENCList.Capacity)
            {
                int index = 0;
                int lastIndex = __ENCList.Count - 1;
                int i = 0;
                while (i <= lastIndex)
                {
                    WeakReference reference = __ENCList[i];
                    if (reference.IsAlive)
                    {
                        if (i != index)
                        {
                            __ENCList[index] = __ENCList[i];
                        }
                        index++;
                    }
                    checked
                    {
                        i++;
                    }
                }
                __ENCList.RemoveRange(index, __ENCList.Count - index);
                __ENCList.Capacity = __ENCList.Count;
            }
            __ENCList.Add(new WeakReference(RuntimeHelpers.GetObjectValue(value)));
        }
    }
    
    private void History_Load(object sender, EventArgs e)
    {
        int i = 0;
        checked
        {
            do
            {
                var row = DataGridViewHistory.Rows[DataGridViewHistory.Rows.Add()];
                row.Cells[ColumnDated.Name].Value = "1/21/2011 1:35 PM";
                row.Cells[ColumnBackupRestore.Name].Value = "Backup";
                row.Cells[ColumnBackupFile.Name].Value = @"C:\Document and Settings\User\Pictures\test.jpg";
                row.Cells[ColumnFileSize.Name].Value = "1510 KB";
                row.Cells[ColumnBackupStart.Name].Value = "1:30 PM";
                row.Cells[ColumnBackupEnd.Name].Value = "1:35 PM";
                row.Cells[ColumnDuration.Name].Value = "5 min";
                row.Cells[ColumnAttempts.Name].Value = "1";
                i++;
            }
            while (i <= 5);
        }

        // add some restores
        i = 0;
        checked
        {
            do
            {
                var row = DataGridViewHistory.Rows[DataGridViewHistory.Rows.Add()];
                row.Cells[ColumnDated.Name].Value = "1/21/2011 2:35 PM";
                row.Cells[ColumnBackupRestore.Name].Value = "Restore";
                row.Cells[ColumnBackupFile.Name].Value = @"C:\Document and Settings\User\Pictures\test.jpg";
                row.Cells[ColumnFileSize.Name].Value = "1510 KB";
                row.Cells[ColumnBackupStart.Name].Value = "2:30 PM";
                row.Cells[ColumnBackupEnd.Name].Value = "2:35 PM";
                row.Cells[ColumnDuration.Name].Value = "5 min";
                row.Cells[ColumnAttempts.Name].Value = "1";
                i++;
            }
            while (i <= 5);
        }
    }
}
