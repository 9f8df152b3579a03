using System.Windows.Forms;

namespace Fusion
{
    public enum BuiltInToolStrip
    {
        Standard,
        Layout
    };

    /// <summary>
    /// Fusion IDE instance
    /// </summary>
    public interface IIDE
    {
        /// <summary>
        /// Changing is called before the active document switches and Changed after it, so the IDE
        /// can save state from the old document first.
        /// </summary>
        void OnDocumentChanging(IDocument document);

        void OnDocumentChanged(IDocument document);

        void OnModifiedChanged(IDocument document);

        /// <summary>
        /// Plugins reach the solution tree through this, adding nodes for new documents.
        /// </summary>
        ISolutionPanel SolutionPanel { get;}

        void ShowToolStrip(BuiltInToolStrip toolStrip);

        void HideToolStrip(BuiltInToolStrip toolStrip);

        /// <summary>
        /// Strips added by a plugin should be removed by it on unload; the host has no record of
        /// which plugin owns a strip.
        /// </summary>
        void AddToolStrip(ToolStrip toolStrip);

        void RemoveToolStrip(ToolStrip toolStrip);

		/// <summary>
		/// Open a document
		/// </summary>
		/// <param name="document">Document to open</param>
        void OpenDocument(IDocument document);

        /// <summary>
        /// Manager of assets (all assets are currently global resources and will merge on import
        /// </summary>
        IAssetManager GlobalAssetManager { get;}

        void StartNetworkConnectionToGame();

        void StopNetworkConnectionToGame();

        /// <summary>
        /// Typically shown in the property grid; members marked Browsable(false) stay hidden there.
        /// </summary>
        void SetSelectedObject(object obj);

        void WriteOutputLine(string s);
    }
}
