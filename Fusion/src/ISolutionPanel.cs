using System;
using System.Windows.Forms;

namespace Fusion
{
    /// <summary>
    /// User interface control outling the projects and documents in the IDE
    /// </summary>
    public interface ISolutionPanel
    {
        ISolution Solution { get; set;}
        IIDE IDE { get; set; }

        /// <summary>
        /// The overloads differ in attachment: the first has no object, and the third nests under a
        /// given parent node.
        /// </summary>
        ISolutionPanelNode AddNode(string name);

        ISolutionPanelNode AddNode(string name, object Object);

        ISolutionPanelNode AddNode(ISolutionPanelNode parentNode, string name, object Object);

        ISolutionPanelNode AddProject(IProject project);

        /// <summary>
        /// projectNode should be the node that AddProject returned, so the document sits under its
        /// project.
        /// </summary>
        ISolutionPanelNode AddDocument(ISolutionPanelNode projectNode,IDocument document);

        void UpdateAll();
    }
}
