/*
 * Clear removes items last to first, raising one Remove notification per item instead of a single
 * Reset.
 */
using System.Collections.ObjectModel;


namespace GraphLib.Common
{
     public class ObservableCollectionEx<T> : ObservableCollection<T>
    {
        protected override void ClearItems()
        {
            while (Count > 0)
            {
                RemoveAt(Count - 1);
            }
        }
    }
}
