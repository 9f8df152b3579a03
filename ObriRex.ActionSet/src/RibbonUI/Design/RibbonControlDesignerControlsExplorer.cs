/*
 * A design-time tool window that mirrors the ribbon's control tree: tabs at the root, then every
 * sited child control beneath its parent. Selecting a node hands its control to the selection
 * service. The add, remove and rename hooks each rebuild the whole tree.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace ObriRex.ActionSet.RibbonUI.Design
{
	/// <summary>
	/// A window listing the controls on a ribbon as a tree (tabs, their groups and the groups'
	/// controls); choosing an entry selects that control in the designer.
	/// </summary>
	internal class RibbonControlDesignerControlsExplorer : Form
	{
		private RibbonControl m_Ribbon;
		private ISelectionService m_SelectionService;
		private IReferenceService m_ReferenceService;
		private TreeView m_Tree;

		public RibbonControlDesignerControlsExplorer(RibbonControl ribbon, ISelectionService selectionService, IReferenceService referenceService)
		{
			m_Ribbon = ribbon;
			m_SelectionService = selectionService;
			m_ReferenceService = referenceService;
			Text = "Controls Explorer";
			FormBorderStyle = FormBorderStyle.SizableToolWindow;
			ShowInTaskbar = false;
			TopMost = true;
			Size = new System.Drawing.Size(260, 400);
			m_Tree = new TreeView();
			m_Tree.Dock = DockStyle.Fill;
			m_Tree.AfterSelect += new TreeViewEventHandler(Tree_AfterSelect);
			Controls.Add(m_Tree);
			Fill();
		}

		private string NameOf(Control c)
		{
			// Prefers the designer's reference name and falls back to Control.Name. For example, a
			// Button named button1 shows as "button1 (Button)".
			string name = m_ReferenceService != null ? m_ReferenceService.GetName(c) : null;
			if (name == null)
				name = c.Name;
			return name + " (" + c.GetType().Name + ")";
		}

		/// <summary>
		/// Rebuilds the tree from the ribbon's tabs.
		/// </summary>
		private void Fill()
		{
			// BeginUpdate and EndUpdate keep the tree from repainting for each added node.
			m_Tree.BeginUpdate();
			m_Tree.Nodes.Clear();
			foreach (RibbonTab tab in m_Ribbon.Tabs)
				m_Tree.Nodes.Add(CreateNode(tab));
			m_Tree.ExpandAll();
			m_Tree.EndUpdate();
		}

		private TreeNode CreateNode(Control c)
		{
			TreeNode node = new TreeNode(NameOf(c));
			node.Tag = c;
			foreach (Control child in c.Controls)
				if (child.Site != null)
					node.Nodes.Add(CreateNode(child));
			return node;
		}

		private void Tree_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (e.Node != null && e.Node.Tag != null && m_SelectionService != null)
				m_SelectionService.SetSelectedComponents(new object[] { e.Node.Tag });
		}

		public void AddControl(ComponentEventArgs e)
		{
			// Components that are not controls cannot appear in the tree, so they cause no
			// rebuild.
			if (e.Component is Control)
				Fill();
		}

		public void RemoveControl(Control c)
		{
			if (c != null)
				Fill();
		}

		public void RenameControl(ComponentRenameEventArgs e)
		{
			Fill();
		}
	}
}
