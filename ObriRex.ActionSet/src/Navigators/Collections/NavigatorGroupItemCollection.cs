using System;
using System.Collections.Generic;
using ObriRex.ActionSet.Navigators.Items;

namespace ObriRex.ActionSet.Navigators.Collections
{
    /// <summary>
    /// NavigatorGroupItemCollection - Kolekcia prvkov tohto prvku.
    /// </summary>
    public class NavigatorGroupItemCollection : NavigatorGroupBaseCollection
    {
        /// <summary>
        /// NavigatorGroupItemCollection - Vytvorí novú inštanciu NavigatorGroupItemCollection.
        /// </summary>
        /// <param name="parent">Objekt, pre ktorý je kolekcia zbieraná.</param>
        public NavigatorGroupItemCollection(NavigatorGroupBase parent) : base(parent) { }

        /// <summary>
        /// Add - (Override) Prida prvok.
        /// </summary>
        /// <param name="s">Prvok.</param>
        /// <returns>Prvok.</returns>
        public override int Add(NavigatorGroupBase s)
        {
            // Only NavigatorGroupItem instances may enter, so the typed indexer's cast always
            // succeeds for items added through Add or Insert.
            if (!(s is NavigatorGroupItem)) throw new ArgumentException("Given object is not NavigatorGroupItem.");
            return base.Add(s);
        }

        /// <summary>
        /// Insert - (Override) Vloží prvok na urèité miesto v zozname.
        /// </summary>
        /// <param name="i">Index.</param>
        /// <param name="s">Prvok.</param>
        public override void Insert(int i, NavigatorGroupBase s)
        {
            if (!(s is NavigatorGroupItem)) throw new ArgumentException("Given object is not NavigatorGroupItem.");
            base.Insert(i, s);
        }

        /// <summary>
        /// this - Indexer na iteráciu.
        /// </summary>
        public NavigatorGroupItem this[int i]
        {
            get { return (NavigatorGroupItem)List[i]; }
            // The setter bypasses the type check; because its parameter is NavigatorGroupItem, the
            // typed getter still holds.
            set { List[i] = value; }
        }
    }
}
