using System.Collections.Generic;
using System.IO;

namespace Fusion
{
    /// <summary>
    /// The solution FProgram.Open creates: a workspace of projects that loads and saves them in turn.
    /// </summary>
    public class FSolution : ISolution
    {
        #region Events

        public event SolutionNewProjectEventHandler OnNewProject;
        public event SolutionDeletedProjectEventHandler OnDeletedProject;

        #endregion

        #region Private Members

        private List<IProject> _Projects = new List<IProject>();
        private bool _Modified = false;
        private ISourceControlItem _SourceControlItem = null;
        private ISourceControlProvider _SourceControlProvider = null;
        private string _Name = string.Empty;

        #endregion

        #region Properties

        public List<IProject> Projects
        {
            get { return _Projects; }
        }

        public bool Modified
        {
            get { return _Modified; }
            set { _Modified = value; }
        }

        public ISourceControlItem SourceControlItem
        {
            get { return _SourceControlItem; }
            set { _SourceControlItem = value; }
        }

        public ISourceControlProvider SourceControlProvider
        {
            get { return _SourceControlProvider; }
            set { _SourceControlProvider = value; }
        }

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Loads every project; true when all of them loaded.
        /// </summary>
        public bool Load()
        {
            bool success = true;

            foreach (IProject project in _Projects)
            {
                success &= project.Load();
            }

            return success;
        }

        /// <summary>
        /// Saves every project; true when all of them saved.
        /// </summary>
        public bool Save()
        {
            bool success = true;

            foreach (IProject project in _Projects)
            {
                success &= project.Save();
            }

            if (success)
            {
                _Modified = false;
            }
            return success;
        }

        /// <summary>
        /// Exports the project to a binary file named after it.
        /// </summary>
        public bool Export(IProject project, IAssetManager globalAssetManager)
        {
            using (FileStream fs = new FileStream(project.Name + ".bin", FileMode.Create))
            {
                return project.Export(fs, globalAssetManager);
            }
        }

        #endregion
    }
}
