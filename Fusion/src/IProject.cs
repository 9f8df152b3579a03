using System.IO;

namespace Fusion
{
    /// <summary>
    /// Carries the added document so that handlers, such as the solution panel, can create its
    /// node.
    /// </summary>
    public delegate void ProjectNewDocumentEventHandler(IDocument NewDocument);
    public delegate void ProjectDeletedDocumentEventHandler();

    /// <summary>
    /// A project references many documents and resources and does not nessessarily
    /// originate on disk from the Fusion Editor Software
    /// </summary>
    public interface IProject
    {
		event ProjectNewDocumentEventHandler OnNewDocument;
		event ProjectDeletedDocumentEventHandler OnDeletedDocument;

        string Name { get; set;}

        bool Modified { get; set;}

        bool Load();

        bool Save();

        /// <summary>
        /// Takes the global manager because assets are resolved there, not in the project's own
        /// manager.
        /// </summary>
        bool Export(FileStream fs, IAssetManager globalAssetManager);

        bool Import(string filename, IAssetManager globalAssetManager);

        /// <summary>
		/// TreeViewNode associated with this project
		/// </summary>
        ISolutionPanelNode Node { get;set;}

        /// <summary>
        /// position in the object hierarchy under this project
        /// </summary>
        IAssetManager AssetManager { get;}   

        /// <summary>
		/// Source control item associated with this project
		/// </summary>
        ISourceControlItem SourceControlItem { get; set; }

        /// <summary>
		/// Source control provider associated with this project
		/// </summary>
        ISourceControlProvider SourceControlProvider { get; set; }
    }
}
