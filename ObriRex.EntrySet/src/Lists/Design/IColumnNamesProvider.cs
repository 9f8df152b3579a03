/*
 * Exposes an object array of editor style names through a get-only property.
 */
namespace ObriRex.EntrySet.Lists.Design
{
    internal interface IColumnNamesProvider
    {
        object[] EditorStyleNames { get; }
    }
}
