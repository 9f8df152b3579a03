/*
 * Keeps one shared map from each source control provider's SCCID to that provider, created on
 * first access of Instance and changed through Add, Remove and Clear.
 */
using System.Collections.Generic;

namespace Fusion
{
    public sealed class FSourceControlProviderList
    {
        #region Members

        private Dictionary<string, ISourceControlProvider> _Providers = new Dictionary<string, ISourceControlProvider>();

        #endregion

        #region Class

        private static FSourceControlProviderList _Instance;

        public static FSourceControlProviderList Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new FSourceControlProviderList();                    
                }

                return _Instance;
            }
        }
        
        #endregion

        #region Public Methods

        public void Clear()
        {
            _Providers.Clear();
        }

        public void Add(ISourceControlProvider provider)
        {
            // Keys on provider.SCCID, so adding a provider whose SCCID is already present throws,
            // as Dictionary.Add does.
            _Providers.Add(provider.SCCID, provider);
        }

        public ISourceControlProvider this[string SCCID]
        {
            get
            {
                // An SCCID with no entry throws KeyNotFoundException instead of returning null.
                return _Providers[SCCID];
            }
        }

        public void Remove(string SCCID)
        {
            _Providers.Remove(SCCID);
        }

        #endregion
    }
}
