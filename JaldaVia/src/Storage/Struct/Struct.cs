namespace JaldaVia.Storage.Struct
{
    // Structures shared by the storage explorers. None is defined yet; DirectoryExplorer imports
    // the namespace.
}
