/*
 * Empty UserControl subclass that other controls, such as BaseTabViewControl, derive from.
 */
using System.Windows.Forms;

namespace JaldaVia.UI.Base
{
    public class BaseUserControl : UserControl
    {
    }
}
