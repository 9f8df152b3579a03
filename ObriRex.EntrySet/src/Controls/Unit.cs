namespace ObriRex.EntrySet.Controls
{
    /// <summary>
    /// Unit class, to keep percentage and pixel values
    /// </summary>
    [System.Serializable]
    struct Unit
    {
        /// <summary>
        /// The int value is widened to float, so new Unit(80, UnitType.Percentage) holds 80.0.
        /// </summary>
        public Unit(int value, UnitType type)
        {
            // The type decides whether GetPixelFromUnit returns Value as is or as a percentage of
            // the available width.
            m_UnitType = type;
            m_Value = value;
        }
        /// <summary>
        /// UnitType (Pixel, Percentage)
        /// </summary>
        UnitType m_UnitType;

        /// <summary>
        /// Value
        /// </summary>
        float m_Value;

        /// <summary>
        /// UnitType (Pixel, Percentage)
        /// </summary>
        public UnitType UnitType
        {
            get { return m_UnitType; }
            set { m_UnitType = value; }
        }

        /// <summary>
        /// Value
        /// </summary>
        public float Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }
    }
}
