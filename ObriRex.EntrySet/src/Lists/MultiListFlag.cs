using System;
using System.ComponentModel;
using System.Drawing;

namespace ObriRex.EntrySet.Lists
{
    /// <summary>
    /// Represents a flag What a list item can have.
    /// </summary>
    [Serializable]
    [DesignTimeVisible(false)]
	[TypeConverter(typeof(FlagConverter))]
    [ToolboxItem(false)]
	public class MultiListFlag 
    {
        private object m_Data;
        private bool m_Visible = false;
        private FlagShape m_FlagStyle;
		/// <summary>
		/// Backing field for the custom InvalidateStyle accessors below.
		/// </summary>
		private EventHandler InvalidateStyleEvent = null;
		private Color m_Color = Color.Red;

		/// <summary>
		/// Constructor of class Flag.
		/// </summary>
		public MultiListFlag()
		{

		}

        /// <summary>
        /// Constructor of class Flag.
        /// <param name="color">Flag color.</param>
        /// </summary>
        public MultiListFlag(Color color)
        {
			m_Color = color;
        }

        /// <summary>
        /// Constructor of class Flag.
        /// <param name="color">Flag color.</param>
        /// </summary>
        public MultiListFlag(Color color, FlagShape flagStyle)
        {
            m_Color = color;
            m_FlagStyle = flagStyle;
        }

        /// <summary>
        /// Constructor of class Flag.
        /// <param name="color">Flag color.</param>
        /// <param name="data">Any object representing this item.</param>
        /// </summary>
        public MultiListFlag(Color color, object data)
        {
            m_Color = color;
            m_Data = data;
        }

        /// <summary>
        /// Constructor of class Flag.
        /// <param name="color">Flag color.</param>
        /// <param name="data">Any object representing this item.</param>
        /// </summary>
        public MultiListFlag(Color color, FlagShape flagStyle, object data)
        {
            m_Color = color;
            m_Data = data;
            m_FlagStyle = flagStyle;
        }

        /// <summary>
        /// Handlers are added and removed with a compare-exchange retry loop, so concurrent
        /// subscribers do not lose each other's updates.
        /// </summary>
        internal event EventHandler InvalidateStyle
        {
            add
            {
                EventHandler currentDelegater = null, tempDelegater = InvalidateStyleEvent;
                do
                {
                    currentDelegater = tempDelegater;
                    EventHandler newDelegater = (EventHandler)Delegate.Combine(currentDelegater, value);
                    // If another thread changed the field since it was read, the loop retries with
                    // the newer value.
                    tempDelegater = System.Threading.Interlocked.CompareExchange<EventHandler>(ref InvalidateStyleEvent, newDelegater, currentDelegater);
                } while (tempDelegater != currentDelegater);
            }
            remove
            {
                EventHandler currentDelegater = null, tempDelegater = InvalidateStyleEvent;
                do
                {
                    currentDelegater = tempDelegater;
                    EventHandler newDelegater = (EventHandler)Delegate.Remove(currentDelegater, value);
                    tempDelegater = System.Threading.Interlocked.CompareExchange<EventHandler>(ref InvalidateStyleEvent, newDelegater, currentDelegater);
                } while (tempDelegater != currentDelegater);
            }
        }

        private void OnInvalidateStyle(object sender, EventArgs e)
        {
            // Always sends this flag as the sender, whatever sender was passed in.
            if (this.InvalidateStyleEvent != null)
                this.InvalidateStyleEvent(this, EventArgs.Empty);
        }

		/// <summary>
		/// Overrides base class method.
		/// </summary>
		/// <returns>Returns empty string.</returns>
		public override string ToString()
        {
            // Returns empty, so property grids show no summary text for the expandable flag.
            return string.Empty;
        }

        /// <summary>
        /// Sets the properties of this MultiListFlag by using an existing one.
        /// </summary>
        public void Copy(MultiListFlag flag)
        {
            // Copies colour and shape only; Visible and Data keep their own values. Raises a
            // single invalidation.
            this.m_Color = flag.m_Color;
            this.m_FlagStyle = flag.m_FlagStyle;

            OnInvalidateStyle(this, EventArgs.Empty);
        }

		/// <summary>
		/// Get or sets the flag visibility.
		/// </summary>
		[DefaultValue(false)]
		[Description("The flag visibility.")]
		public bool Visible 
        {
            get 
            { 
                return m_Visible; 
            }
			
            set 
            {
                m_Visible = value;
				OnInvalidateStyle(this, EventArgs.Empty);
			}
		}

		private void ResetVisible() 
        {
            m_Visible = false;
		}

        /// <summary>
        /// Get or sets Flag color.
        /// </summary>
        [Description("The flag color.")]
        [Editor(typeof(ObriRex.EntrySet.Design.ColorUIEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Color Color
        {
            get 
            { 
                return m_Color; 
            }

            set
            {
                m_Color = value;
				OnInvalidateStyle(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Red is the default colour; only other colours are written by the designer.
		/// </summary>
		private bool ShouldSerializeColor() 
        {
			return m_Color != Color.Red;
		}

		private void ResetColor() 
        {
			m_Color = Color.Red;
		}

        /// <summary>
        /// Get or sets any object.
        /// </summary>
        [TypeConverter(typeof(StringConverter))]
        [Description("The value associated with the Flag.")]
        public object Data
        {
            get 
            { 
                return m_Data; 
            }
            
            set 
            { 
                m_Data = value;
                OnInvalidateStyle(this, EventArgs.Empty);
            }
        }

        private bool ShouldSerializeData()
        {
            return m_Data != null;
        }

        /// <summary>
        /// Get or sets Flag style.
        /// </summary>
        [DefaultValue(FlagShape.Flag)]
        [Description("The style of the Flag.")]
        public FlagShape Shape
        {
            get 
            { 
                return m_FlagStyle; 
            }
            
            set
            {
                m_FlagStyle = value;
				OnInvalidateStyle(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// The fields start at the enum's zero value, so this matches DefaultValue(FlagShape.Flag)
		/// only if Flag is that zero value.
		/// </summary>
		private void ResetFlagStyle() 
        {
            m_FlagStyle = FlagShape.Flag;
		}
    }
}
