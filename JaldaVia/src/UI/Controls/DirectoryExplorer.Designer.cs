using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.CompilerServices;

using JaldaVia.Storage.FileSystem;
using JaldaVia.Storage.Base;
using JaldaVia.Storage.Struct;

namespace JaldaVia.UI.Controls
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public class DirectoryExplorer : UserControl
	{
		private System.ComponentModel.IContainer components;
		private TreeView _trv_Directory;
		internal virtual TreeView trv_Directory
		{
			[DebuggerNonUserCode]
			get
			{
				return _trv_Directory;
			}
			[DebuggerNonUserCode, MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				TreeViewEventHandler afterCheckHandler = this.trv_Directory_AfterCheck;
				TreeViewEventHandler afterSelectHandler = this.trv_Directory_AfterSelect;
				if (this._trv_Directory != null)
				{
					this._trv_Directory.AfterCheck -= afterCheckHandler;
					this._trv_Directory.AfterSelect -= afterSelectHandler;
				}
				this._trv_Directory = value;
				if (this._trv_Directory != null)
				{
					this._trv_Directory.AfterCheck += afterCheckHandler;
					this._trv_Directory.AfterSelect += afterSelectHandler;
				}
			}
		}
		private ImageList _ImageListDir;
		internal virtual ImageList ImageListDir
		{
			[DebuggerNonUserCode]
			get
			{
				return _ImageListDir;
			}
			[DebuggerNonUserCode, MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ImageListDir = value;
			}
		}

		private List<string> FilesSelected;//It contains only the selected files

		private IExplorer Explorer; //It permit to get the directory browse

		public DirectoryExplorer()
		{
            this.Load += BrwCtrl_Load;
			__ENCAddToList(this);
			FilesSelected = new List<string>();
			InitializeComponent();
		}
        private static List<WeakReference> __ENCList = new List<WeakReference>();

        [DebuggerNonUserCode]
        private static void __ENCAddToList(object value)
        {
            checked
            {
                lock (__ENCList)
                {
                    if (__ENCList.Count == __ENCList.Capacity)
                    {
                        int liveCount = 0;
                        int lastIndex = __ENCList.Count - 1;
                        int i = 0;
                        while (i <= lastIndex)
                        {
                            WeakReference weakReference = __ENCList[i];
                            if (weakReference.IsAlive)
                            {
                                if (i != liveCount)
                                {
                                    __ENCList[liveCount] = __ENCList[i];
                                }
                                liveCount++;
                            }
                            i++;
                        }
                        __ENCList.RemoveRange(liveCount, __ENCList.Count - liveCount);
                        __ENCList.Capacity = __ENCList.Count;
                    }
                    __ENCList.Add(new WeakReference(RuntimeHelpers.GetObjectValue(value)));
                }
            }
        }

		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DirectoryExplorer));
			this.trv_Directory = new System.Windows.Forms.TreeView();
			this.ImageListDir = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			//
			//trv_Directory
			//
			this.trv_Directory.BackColor = System.Drawing.SystemColors.Window;
			this.trv_Directory.CheckBoxes = true;
			this.trv_Directory.Dock = System.Windows.Forms.DockStyle.Fill;
			this.trv_Directory.HideSelection = false;
			this.trv_Directory.ImageIndex = 0;
			this.trv_Directory.ImageList = this.ImageListDir;
			this.trv_Directory.LineColor = System.Drawing.Color.SlateGray;
			this.trv_Directory.Location = new System.Drawing.Point(0, 0);
			this.trv_Directory.Name = "trv_Directory";
			this.trv_Directory.SelectedImageIndex = 0;
			this.trv_Directory.Size = new System.Drawing.Size(791, 473);
			this.trv_Directory.TabIndex = 6;
			//
			//ImageListDir
			//
			this.ImageListDir.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ImageListDir.ImageStream");
			this.ImageListDir.TransparentColor = System.Drawing.Color.Transparent;
			this.ImageListDir.Images.SetKeyName(0, "");
			this.ImageListDir.Images.SetKeyName(1, "");
			this.ImageListDir.Images.SetKeyName(2, "");
			//
			//DirectoryExplorer
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.trv_Directory);
			this.Name = "DirectoryExplorer";
			this.Size = new System.Drawing.Size(791, 473);
			this.ResumeLayout(false);
		}

		private void fillDrives()
		{
			TreeView treeView = this.trv_Directory;
			Explorer.FillNodesInTreeView(ref treeView);
			this.trv_Directory = treeView;
		}

		private void trv_Directory_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (this.Cursor == Cursors.WaitCursor)
			{
				return;
			}
			this.Cursor = Cursors.WaitCursor;

			try {
				if (!this.trv_Directory.SelectedNode.IsExpanded)
				{
					TreeNode selectedNode = this.trv_Directory.SelectedNode;
					Explorer.FillFilesInTreeNode(Conversions.ToString(this.trv_Directory.SelectedNode.Tag), ref selectedNode);
					this.trv_Directory.SelectedNode = selectedNode;
					selectedNode = this.trv_Directory.SelectedNode;
					Explorer.FillDirectoryInTreeNode(Conversions.ToString(this.trv_Directory.SelectedNode.Tag), ref selectedNode);
					this.trv_Directory.SelectedNode = selectedNode;
				}
			} catch (Exception) {
			} finally {
				this.Cursor = Cursors.Arrow;
				this.trv_Directory.Focus();
			}
		}

		private void trv_Directory_AfterCheck(object sender, TreeViewEventArgs e)
		{
			// Recorded before the guard, so the children ticked below are recorded too.
			if (e.Node.Checked)
			{
				FilesSelected.Add(Conversions.ToString(e.Node.Tag));
			}
			else
			{
				FilesSelected.Remove(Conversions.ToString(e.Node.Tag));
			}
			if (this.Cursor == Cursors.WaitCursor)
			{
				return;
			}
			this.Cursor = Cursors.WaitCursor;

			try {
				if (!e.Node.IsExpanded)
				{
					TreeNode checkedNode = e.Node;
					Explorer.FillDirectoryInTreeNode(Conversions.ToString(e.Node.Tag), ref checkedNode);
				}
				int i = 0;
				int loopTo = e.Node.Nodes.Count - 1;
				for (i = 0; i <= loopTo; i++)
				{
					e.Node.Nodes[i].Checked = e.Node.Checked;
				}
			} catch (Exception) {
			} finally {
				this.Cursor = Cursors.Arrow;
				this.trv_Directory.Focus();
			}
            
        }

        private void BrwCtrl_Load(object sender, EventArgs e)
        {
            Explorer = new JaldaVia.Storage.FileSystem.Explorer(0, 0, 1, 1);
            fillDrives();
        }

	}
}
