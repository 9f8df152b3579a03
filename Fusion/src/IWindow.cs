/*
 * Editor window exposing its document, type and IDE, told of modified-flag changes.
 */
using System.Windows.Forms;

namespace Fusion
{
    public interface IWindow
    {
        IDocument Document { get;}

        IDocumentType DocumentType { get;}

        IIDE IDE { get;}

        void OnModifiedChanged(bool modified);
    }
}
