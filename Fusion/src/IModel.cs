/*
 * Asset that renders a given IObject3D through an ICamera onto gfx.
 */
namespace Fusion
{
    public abstract class IModel : IAsset
    {
        public abstract void Render(object gfx, IObject3D obj, ICamera camera);
    }
}
