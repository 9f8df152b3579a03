using System;
using System.Collections;
using System.ComponentModel;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// The nodes of a <see cref="TreeView"/> or the child nodes of a <see cref="Node"/>. Adding a
	/// node links it to its parent node (or, in the tree view's own collection, to the tree view);
	/// every change repaints the tree view.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public class NodeCollection : CollectionBase
	{
		private Node m_Owner;
		private TreeView m_TreeView;

		internal NodeCollection(Node owner)
		{
			m_Owner = owner;
		}

		internal NodeCollection(TreeView treeView)
		{
			m_TreeView = treeView;
		}

		public Node Add(Node node)
		{
			List.Add(node);
			return node;
		}

		public void AddRange(Node[] nodes)
		{
			foreach (Node node in nodes)
			{
				Add(node);
			}
		}

		public void Remove(Node node)
		{
			List.Remove(node);
		}

		public int IndexOf(Node node)
		{
			return List.IndexOf(node);
		}

		public bool Contains(Node node)
		{
			return List.Contains(node);
		}

		public Node this[int index]
		{
			get { return (Node)List[index]; }
		}

		/// <summary>
		/// Enumerates the nodes typed as <see cref="Node"/>.
		/// </summary>
		public new NodeEnumerator GetEnumerator()
		{
			return new NodeEnumerator(this);
		}

		protected override void OnValidate(object value)
		{
			if (!(value is Node))
			{
				throw new ArgumentException("Only a Node can be added to a NodeCollection.");
			}
			base.OnValidate(value);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete(index, value);
			Node node = (Node)value;
			node.m_Parent = m_Owner;
			if (m_TreeView != null)
			{
				node._TreeView = m_TreeView;
			}
			Invalidate();
		}

		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
			base.OnSetComplete(index, oldValue, newValue);
			Detach((Node)oldValue);
			OnInsertComplete(index, newValue);
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			base.OnRemoveComplete(index, value);
			Detach((Node)value);
			Invalidate();
		}

		protected override void OnClear()
		{
			foreach (Node node in InnerList)
			{
				Detach(node);
			}
			base.OnClear();
		}

		protected override void OnClearComplete()
		{
			base.OnClearComplete();
			Invalidate();
		}

		private void Detach(Node node)
		{
			node.m_Parent = null;
			node._TreeView = null;
		}

		private void Invalidate()
		{
			if (m_TreeView != null)
			{
				m_TreeView.Invalidate();
			}
			else if (m_Owner != null)
			{
				m_Owner.Invalidate();
			}
		}
	}
}
