/*
 * Describes the game program: a settable Version, Open and Close calls that report success as
 * bool, and startup and shutdown begin/end events. Only the shutdown end handler receives a
 * success flag.
 */
using System;

namespace Fusion
{
    public delegate void ProgramStartupBeginEventHandler();
    public delegate void ProgramStartupEndEventHandler();
    public delegate void ProgramShutdownBeginEventHandler();
    public delegate void ProgramShutdownEndEventHandler(bool Success);

    /// <summary>
    /// Interface structure containing information about your program
    /// </summary>
    public interface IProgram
    {
        event ProgramStartupBeginEventHandler OnStartupBegin;
        event ProgramStartupEndEventHandler OnStartupEnd;
        event ProgramShutdownBeginEventHandler OnShutdownBegin;
        event ProgramShutdownEndEventHandler OnShutdownEnd;

		string Version
		{
			get;
			set;
		}

        bool Open();

        bool Close();
    }
}
