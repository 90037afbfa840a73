/*
 * A list that also carries a Key.
 */
using System.Collections.Generic;

namespace bellatia.csa.Helpers
{
    public class Grouping<K, T> : List<T>
    {
        public K Key { get; private set; }

        /// <summary>
        /// Copies the given items in their original order.
        /// </summary>
        public Grouping(K key, List<T> items)
        {
            Key = key;
            foreach (var item in items)
                this.Add(item);
        }
    }
}
