/*
 * A List<T> that raises added after Add and addedRange after AddRange. Both hide the base methods,
 * so calls through a List<T> or interface reference, Insert and similar methods raise no event.
 */
using System.Collections.Generic;

namespace CommonComponent
{
    [System.Serializable]
    public class SSList<T> : List<T>
    {
        public delegate void Added(T addedItem);
        public event Added added;

        public delegate void AddedRange(IEnumerable<T> addedItemList);
        public event AddedRange addedRange;

        public new void Add(T item)
        {
            base.Add(item);

            if (added != null) { added(item); }
        }


        public new void AddRange(IEnumerable<T> collection)
        {
            base.AddRange(collection);

            if (addedRange != null) { addedRange(collection); }
        }

    }
}
