/*
 * Type registration for 3D objects, adding a display name to IType.
 */
namespace Fusion
{
    public interface IObject3DType : IType
    {
        string Name { get; }
    }
}
