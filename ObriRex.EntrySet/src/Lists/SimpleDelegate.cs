/*
 * A delegate with no parameters and no return value.
 */
namespace ObriRex.EntrySet.Lists
{
    public delegate void SimpleDelegate();
}
