using System;

using System.Windows.Forms;
using System.ComponentModel;

namespace ObriRex.EntrySet
{
	/// <summary>
	/// Summary description for Indent.
	/// </summary>
	[Serializable]
	[DesignTimeVisible(false)]
	[TypeConverter(typeof(IndentConverter))]
	public class Indent :IDisposable
	{
		/// <summary>
		/// Invalidate an object.
		/// </summary>
		public event EventHandler InvalidateStyle;
		
		private int m_X;
		private int m_Y;

		/// <summary>
		/// Constructor.
		/// </summary>
		public Indent()
		{
		}

		/// <summary>
		/// DeConstructor
		/// </summary>
		~Indent()
		{
			// Calls Dispose, which has nothing to release.
			Dispose();
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="x">X.</param>
		/// <param name="y">Y.</param>
		public Indent(int x, int y)
		{
			m_X = x;
			m_Y = y;
		}


		/// <summary>
		/// OnInvalidateStyles an object.
		/// </summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">Standard event arguments.</param>
		private void OnInvalidateStyle(object sender, EventArgs e)
		{
			// Forwards the sender unchanged; the X and Y setters pass this Indent.
			if(InvalidateStyle != null)
				InvalidateStyle(sender, e);
		}

		public override string ToString()
		{
			return string.Empty;
		}

		/// <summary>
		/// Gets/Sets X.
		/// </summary>
		[Description("Gets/Sets X value of the indentation.")]
		public int X
		{
			get{ return m_X; }
			set
			{
				// Raised on every assignment, even when the value does not change.
				m_X = value;
				OnInvalidateStyle(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Gets/Sets Y.
		/// </summary>
		[Description("Gets/Sets Y value of the indentation.")]
		public int Y
		{
			get{ return m_Y; }
			set
			{
				m_Y = value;
				OnInvalidateStyle(this, EventArgs.Empty);
			}
		}

		#region IDisposable Members

		public void Dispose()
		{
		}

		#endregion
	}

}
