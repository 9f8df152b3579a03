using System.Collections;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// A fill object per control state (an image, colour, brush descriptor, frame, tiled image or
	/// an array of them), as the skins hand them out.
	/// </summary>
	internal class StateDependentFill
	{
		private Hashtable m_Fills = new Hashtable();
		private ArrayList m_States = new ArrayList();

		public StateDependentFill()
		{
		}

		/// <summary>
		/// Takes the images named by the pattern ("{0}" stands for the state, see
		/// ImageStore.GetImageByState) for the plain and the selected states that have one, each
		/// drawn with the tiling style given.
		/// </summary>
		public StateDependentFill(string imageNamePattern, TilingStyle tilingStyle)
		{
			ControlState[] states = new ControlState[] {
				ControlState.Default, ControlState.Hovered, ControlState.Pushed, ControlState.Selected,
				ControlState.Hovered | ControlState.Selected, ControlState.Pushed | ControlState.Selected };
			foreach (ControlState state in states)
			{
				System.Drawing.Image img = ImageStore.Instance.GetImageByState(imageNamePattern, state);
				if (img != null)
					AddState(state, new TiledImage(img, tilingStyle));
			}
		}

		/// <summary>
		/// Sets the fill of a state; a state added again gets the new fill.
		/// </summary>
		public void AddState(ControlState state, object fill)
		{
			if (!m_Fills.ContainsKey(state))
				m_States.Add(state);
			m_Fills[state] = fill;
		}

		public bool ContainsState(ControlState state)
		{
			return m_Fills.ContainsKey(state);
		}

		/// <summary>
		/// The fill of a state, null for a state that has none.
		/// </summary>
		public object this[ControlState state]
		{
			get { return m_Fills[state]; }
		}

		/// <summary>
		/// The states that have a fill, in the order they were added.
		/// </summary>
		public ICollection States
		{
			get { return m_States; }
		}
	}
}
