namespace Fusion
{
    /// <summary>
    /// Represents a camera used to generate the model matrix (used for rendering an IModel)
    /// </summary>
    public interface ICamera
    {
        float X { get; set;}
        float Y { get; set;}
        float Z { get; set;}

        /// <summary>
        /// The step s is applied per call, so speed scales with how often the caller invokes it.
        /// </summary>
        void RotateLeft(float s);
        void RotateRight(float s);
        void Rotate(float x,float y);

        void Forward(float s);
        void Back(float s);
        void Left(float s);
        void Right(float s);

        void Up(float s);
        void Down(float s);

        /// <summary>
        /// Open and Save persist the camera state, letting a view be restored.
        /// </summary>
        void Open(System.IO.Stream s);
        void Save(System.IO.Stream s);
    }
}
