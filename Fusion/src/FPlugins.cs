/*
 * Holds the plugins in one shared list, created on first access of Instance and otherwise behaving
 * exactly like List.
 */
using System.Collections.Generic;

namespace Fusion
{
    public class FPlugins : List<IPlugin>
    {
        #region Class

        private static FPlugins _Instance = null;

        public static FPlugins Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new FPlugins();
                }

                return _Instance;
            }
        }

        #endregion
    }
}
