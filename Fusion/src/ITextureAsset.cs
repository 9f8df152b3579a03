/*
 * Base for texture assets, adding nothing to IAsset.
 */
using System.Windows.Forms;

namespace Fusion
{
    public abstract class ITextureAsset : IAsset
    {
    }
}
