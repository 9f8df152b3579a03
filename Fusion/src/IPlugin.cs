/*
 * Describes a plugin to the IDE: its identity, the document types it supplies, and events around
 * loading and unloading. RegisterTypes lets it add its types to the global IAssetManager.
 * LoadDocument turns a file within a project into an IDocument.
 */
using System;
using System.Collections.Generic;

namespace Fusion
{
    public delegate void PluginLoadBeginEventHandler();
    public delegate void PluginLoadEndEventHandler();
    public delegate void PluginUnloadBeginEventHandler();
    public delegate void PluginUnloadEndEventHandler();

    /// <summary>
    /// Interface structure containing information about a particular plugin
    /// </summary>
    public interface IPlugin
    {
        event PluginLoadBeginEventHandler OnLoadBegin;
        event PluginLoadEndEventHandler OnLoadEnd;
        event PluginUnloadBeginEventHandler OnUnloadBegin;
        event PluginUnloadEndEventHandler OnUnloadEnd;
        
        Guid Id { get;}

        string Name { get;}

        string Version { get;}

        List<IDocumentType> DocumentTypeList { get;}

        List<string> SupportedDocuments { get;}

        void RegisterTypes(IAssetManager globalAssetManager);

        IDocument LoadDocument(IProject project, string fileName);
    }
}
