namespace ObriRex.EntrySet.Controls
{
    /// <summary>
    /// Identifies where to position the Block.
    /// </summary>
    enum PrintReportBlockAlignment
    {
        Left,
        Right,
        Center
    }
}
