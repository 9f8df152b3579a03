using System;
using System.Collections;
using System.Drawing;
using ObriRex.ActionSet.Common;

namespace ObriRex.ActionSet.RibbonUI.Elements
{
	/// <summary>
	/// A fill object per control state (any fill object DrawUtils.DrawFillObject accepts). A state
	/// without an entry reads as null, which paints nothing.
	/// </summary>
	internal class StateDependentFill : ICloneable
	{
		private Hashtable m_fills;
		private ArrayList m_states;

		/// <summary>
		/// The states every image-named fill is looked up for, in this order.
		/// </summary>
		private static readonly ControlState[] s_ImageStates = new ControlState[]
		{
			ControlState.Default,
			ControlState.Hovered,
			ControlState.Pushed,
			ControlState.Selected,
			ControlState.Hovered | ControlState.Selected,
			ControlState.Pushed | ControlState.Selected
		};

		public StateDependentFill()
		{
			m_fills = new Hashtable();
			m_states = new ArrayList();
		}

		/// <summary>
		/// Loads one image per state from the image store, named after source with the state
		/// names of ImageStore.GetImageByState; states without an image get no entry.
		/// </summary>
		public StateDependentFill(string source, TilingStyle tiling)
			: this()
		{
			foreach (ControlState cs in s_ImageStates)
			{
				Image img = ImageStore.Instance.GetImageByState(source, cs);
				if (img != null)
					AddState(cs, img, tiling);
			}
		}

		/// <summary>
		/// Sets the fill of a state; a state added again replaces its fill.
		/// </summary>
		public void AddState(ControlState state, object fill)
		{
			if (!m_fills.ContainsKey(state))
				m_states.Add(state);
			m_fills[state] = fill;
		}

		/// <summary>
		/// Sets several fill objects for a state; they are drawn in the order given.
		/// </summary>
		public void AddState(ControlState state, params object[] fills)
		{
			AddState(state, (object)fills);
		}

		public void AddState(ControlState state, Image image, TilingStyle tiling)
		{
			AddState(state, new TiledImage(image, tiling));
		}

		public bool ContainsState(ControlState state)
		{
			return m_fills.ContainsKey(state);
		}

		public object this[ControlState state]
		{
			get { return m_fills[state]; }
			set { AddState(state, value); }
		}

		/// <summary>
		/// The states with an entry, in the order they were added.
		/// </summary>
		public ControlState[] States
		{
			get { return (ControlState[])m_states.ToArray(typeof(ControlState)); }
		}

		/// <summary>
		/// A copy holding the same fill objects, so entries can be changed without touching the
		/// theme's cached fill.
		/// </summary>
		public object Clone()
		{
			StateDependentFill copy = new StateDependentFill();
			foreach (ControlState cs in m_states)
				copy.AddState(cs, m_fills[cs]);
			return copy;
		}
	}
}
