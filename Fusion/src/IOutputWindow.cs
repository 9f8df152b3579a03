/*
 * Target for single lines of output text, like IIDE.WriteOutputLine.
 */
namespace Fusion
{
    public interface IOutputWindow
    {
        void WriteOutputLine(string s);
    }
}
