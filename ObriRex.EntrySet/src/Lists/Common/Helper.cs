using System.Reflection;
using System.IO;

namespace ObriRex.EntrySet.Lists.Common
{
    /// <summary>
    /// Resources are looked up in the assembly that holds HelpMeButtonCtrl, under the namespace
    /// prefix "ObriRex.EntrySet.Lists.".
    /// </summary>
    internal class Helper
    {
        public static Stream GetResourceStream(string resourceName)
        {           
            Assembly a = Assembly.GetAssembly(typeof(ObriRex.EntrySet.Lists.Design.HelpMeButtonCtrl));            
            // Returns null when no resource has the name, so callers must check for null.
            return a.GetManifestResourceStream("ObriRex.EntrySet.Lists." + resourceName);
        }
    }
}
