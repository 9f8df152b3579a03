/*
 * Updates the control identified by name with a new value.
 */
namespace Fusion
{
    public interface IPropertyManager
    {
        void UpdateControl(string name, object value);
    }
}
