namespace ObriRex.ActionSet.RibbonUI.Helpers
{
    /// <summary>
    /// A stretch of text from Begin to End.
    /// </summary>
    internal interface IInterval
    {
        Position Begin { get; }
        Position End { get; }
    }
}
