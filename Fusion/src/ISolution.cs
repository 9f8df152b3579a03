using System.Collections.Generic;

namespace Fusion
{
    public delegate void SolutionNewProjectEventHandler(IProject NewProject);
    public delegate void SolutionDeletedProjectEventHandler(IProject DeletedProject);

    /// <summary>
    /// A solution is a workspace containing one or more projects
    /// </summary>
    public interface ISolution
    {
        event SolutionNewProjectEventHandler OnNewProject;
        event SolutionDeletedProjectEventHandler OnDeletedProject;

        /// <summary>
        /// Raise OnNewProject or OnDeletedProject when changing this list so that the panel stays
        /// in step.
        /// </summary>
        List<IProject> Projects { get;}

        bool Modified { get; set;}

        bool Load();

        bool Save();

        /// <summary>
        /// Exports one project at a time and does not export the whole solution.
        /// </summary>
        bool Export(IProject project, IAssetManager globalAssetManager);

        /// <summary>
		/// Source control item associated with this solution
		/// </summary>
        ISourceControlItem SourceControlItem { get; set; }

        /// <summary>
		/// Source control provider associated with this solution
		/// </summary>
        ISourceControlProvider SourceControlProvider { get; set; }

        string Name { get; set;}
    }
}
