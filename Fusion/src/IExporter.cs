namespace Fusion
{
    /// <summary>
    /// Interface for exporting compiled game data for use by the runtime environment
    /// </summary>
    public interface IExporter
    {
        /// <summary>
        /// Turns editor data in inFilename into runtime data written to outFilename.
        /// </summary>
        void Export(string inFilename, string outFilename);
    }
}
