/*
 * Holds a node flag's colour, style and an optional data value; each setter stores its value and
 * then repaints the owning node, which is known only after SetNode links it, so changes to an
 * unattached flag cause no repaint.
 */
using System;
using System.Drawing;
using System.ComponentModel;

namespace ObriRex.EntrySet.Lists
{
	/// <summary>
	/// Defines the flag style.
	/// </summary>
	[Serializable, TypeConverter(typeof(NodeFlagConverter))]
    [DesignTimeVisible(false)]
	public class NodeFlag
	{
        private Node m_Node;
		private object m_Data;
		/// <summary>
		/// Stays at the enum's default value unless a constructor sets it.
		/// </summary>
		private NodeFlagStyle m_FlagStyle;
		/// <summary>
		/// Red unless a constructor supplies a colour; every constructor except the parameterless
		/// one takes one.
		/// </summary>
		private Color m_Color = Color.Red;

		public NodeFlag()
		{
		}

		public NodeFlag( Color color )
		{
            m_Color = color;
		}

		public NodeFlag( Color color, NodeFlagStyle flagStyle )
		{
            m_Color = color;
			m_FlagStyle = flagStyle;
		}

		public NodeFlag( Color color, object data )
		{
            m_Color = color;
			m_Data = data;
		}

		public NodeFlag( Color color, NodeFlagStyle flagStyle, object data )
		{
            m_Color = color;
			m_Data = data;
			m_FlagStyle = flagStyle;
		}

		/// <summary>
		/// Returns an empty string instead of the default type name.
		/// </summary>
		public override string ToString()
		{
            return string.Empty;
		}


        /// <summary>
        /// Links the flag to the node whose Invalidate the setters call; passing null stops the
        /// repaints.
        /// </summary>
        internal void SetNode(Node node)
        {
            m_Node = node;
        }

        [Description("The Node's flag color."),
        Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public System.Drawing.Color Color
        {
            get { return m_Color; }
            set
            {
                m_Color = value;
                if(m_Node != null)
                    m_Node.Invalidate();
            }
        }

		/// <summary>
		/// Data accepts any object; the StringConverter attribute lets a property grid edit it as
		/// text.
		/// </summary>
		[Description("The value associated with the Node's Flag."),
		TypeConverter(typeof(StringConverter))]
		public object Data
		{
			get
			{ 
				return m_Data; 
			}
			set
			{
				m_Data = value; 
                if (m_Node != null)
                    m_Node.Invalidate();
			}
		}

		[Description("The style of the Node's Flag.")]
		public NodeFlagStyle FlagStyle
		{
			get
			{ 
				return m_FlagStyle;
			}
			set
			{
				m_FlagStyle = value;
                if (m_Node != null)
                    m_Node.Invalidate();
			}
		}
    }
}
