namespace Fusion
{
    /// <summary>
    /// Interface for you custom data structures to both the editor and your game in a Fusion environment
    /// </summary>
    public interface IFusionStream
    {
        /// <summary>
        /// Called when the stream is opened by the IDE
        /// </summary>
        void Open();

        /// <summary>
        /// Called when the stream is closed by the IDE
        /// </summary>
        void Close();
    }
}
