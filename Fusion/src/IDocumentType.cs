using System;

namespace Fusion
{
    /// <summary>
    /// Type information for a particular document
    /// </summary>
    public interface IDocumentType : IType
    {
        IPlugin Plugin { get; }

        /// <summary>
        /// Should match the Guid used to register this type with the asset manager.
        /// </summary>
        Guid Id { get; }

        string Name { get; }

        string Comment { get; }

        string Version { get; }
    }
}
