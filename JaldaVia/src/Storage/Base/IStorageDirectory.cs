/*
 * Settable Name and FullName pair that describes a storage directory.
 */
namespace JaldaVia.Storage.Base
{
    public interface IStorageDirectory
    {
        string Name { get; set; }
        string FullName { get; set; }
    }
}
