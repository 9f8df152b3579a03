/*
 * Reports the game network connection state, active or not, for display.
 */
namespace Fusion
{
    public interface IIDEStatusStrip
    {
        void GameNetworkStatus(bool active);
    }
}
