/*
 * Manages the program's single solution. Instance creates one shared FProgram on first use. Open
 * builds a new FSolution named Solution, loads it and always reports success. Close saves that
 * solution and returns the save result. Open must run before Close, because Close works on the
 * solution that Open stores.
 */
using System;

namespace Fusion
{
    public class FProgram : IProgram
    {
        #region Events

        public event ProgramStartupBeginEventHandler OnStartupBegin;
        public event ProgramStartupEndEventHandler OnStartupEnd;
        public event ProgramShutdownBeginEventHandler OnShutdownBegin;
        public event ProgramShutdownEndEventHandler OnShutdownEnd;

        #endregion

        #region Class

        private static FProgram _Instance;

        public static FProgram Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new FProgram();
                }

                return _Instance;
            }
        }

        #endregion

        #region Private Members

        /// <summary>
        /// Stays null until Open runs, so calling Close first fails when it dereferences it.
        /// </summary>
        private ISolution _Solution = null;

        #endregion

        #region Properties

        public ISolution Solution
        {
            get { return _Solution; }
        }

        #endregion

        #region Public Methods

        public bool Open()
        {
            // Each call replaces any earlier solution without saving it first.
            _Solution = new FSolution();
            _Solution.Name = "Solution";
            _Solution.Load();

            // Done...
            return true;
        }

        public bool Close()
        {
            return _Solution.Save();
        }

        #endregion

        #region Protected Methods
        #endregion
        
        public string Version
        {
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        /// <summary>
        /// Protected so outside code must go through Instance, while subclasses can still construct
        /// one.
        /// </summary>
        protected FProgram()
        {
        }
    }
}
