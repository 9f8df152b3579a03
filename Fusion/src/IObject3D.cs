/*
 * Abstract placed 3D object holding a position, lighting factors, per-axis scale and rotation, and
 * the IModel used to draw it. IModel.Render receives an instance of this type together with a
 * camera.
 */
namespace Fusion
{
    public abstract class IObject3D : IObject
    {
        public abstract float X { get; set; }
        public abstract float Y { get; set; }
        public abstract float Z { get; set; }

        public abstract float Ambient { get; set;}
        public abstract float Specular { get; set;}
        public abstract float Diffuse { get; set;}
        public abstract float LightDirection { get; set;}

        public abstract float ScaleX { get; set;}
        public abstract float ScaleY { get; set;}
        public abstract float ScaleZ { get; set;}

        public abstract float RotationX { get; set;}
        public abstract float RotationY { get; set;}
        public abstract float RotationZ { get; set;}

        public abstract IModel Model { get; set; }
    }
}
