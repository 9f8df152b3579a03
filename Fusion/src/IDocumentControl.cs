using System.Windows.Forms;

namespace Fusion
{
    /// <summary>
    /// Interface for the widget used to control a document inside the Fusion IDE
    /// </summary>
    public interface IDocumentControl
    {
        IDocument Document { get;set;}

        IIDE IDE { get; set;}

        /// <summary>
        /// Call this after Document and IDE are set, since the interface is built from both.
        /// </summary>
        void InitialiseInterface();
    }
}
