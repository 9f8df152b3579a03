using System.Collections;
using System.Windows.Forms;
using ObriRex.ActionSet.Controls;

namespace ObriRex.ActionSet.Common
{
	/// <summary>
	/// Tracks which multi-face controls wait for a repaint. A child control paints over an image
	/// of its parent's face, so while the parent is invalid the child waits, and once the parent
	/// has painted its children are painted again over the new face.
	/// </summary>
	internal class ValidityManager
	{
		private static ValidityManager s_instance;
		private Hashtable m_invalid;

		private ValidityManager()
		{
			m_invalid = new Hashtable();
		}

		public static ValidityManager Instance
		{
			get
			{
				if (s_instance == null)
					s_instance = new ValidityManager();
				return s_instance;
			}
		}

		/// <summary>
		/// Records that c waits for a repaint.
		/// </summary>
		public void Invalidate(Control c)
		{
			lock (m_invalid)
				m_invalid[c] = true;
		}

		/// <summary>
		/// Records that c has painted.
		/// </summary>
		public void Revalidate(Control c)
		{
			lock (m_invalid)
				m_invalid.Remove(c);
		}

		/// <summary>
		/// True when c is a multi-face control waiting for a repaint.
		/// </summary>
		public bool IsInvalidMultifaceControl(Control c)
		{
			if (!(c is MultiFaceControl))
				return false;
			lock (m_invalid)
				return m_invalid.ContainsKey(c);
		}

		/// <summary>
		/// After c has painted, has its multi-face children paint again over its new face.
		/// </summary>
		public void MakeChildrenValid(Control c)
		{
			foreach (Control child in c.Controls)
			{
				if (child is MultiFaceControl && child.Visible)
					child.Invalidate();
			}
		}
	}
}
