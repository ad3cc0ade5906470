namespace CyraTor.Infrastructure.Extensions
{
    using System.Collections.Generic;

    using MyToolkit.Collections;

    /// <summary>
    /// Provides extensions for the <see cref="ObservableCollectionView<T>"/>
    /// </summary>
    public static class ObservableCollectionViewExtensions
    {
        #region Public Methods and Operators

        /// <summary>
        /// The add range.
        /// </summary>
        /// <param name="collection">
        /// The collection.
        /// </param>
        /// <param name="items">
        /// The items.
        /// </param>
        /// <typeparam name="T">
        /// </typeparam>
        public static void AddRange<T>(
            this ObservableCollectionView<T> collection,
            IEnumerable<T> items)
        {
            // The previous tracking flag is saved so it can be restored afterwards. Turning
            // tracking off lets the whole batch go into Items without the view refreshing once per
            // item.
            var trackCollectionChanges = collection.TrackCollectionChanges;
            collection.TrackCollectionChanges = false;

            foreach (var item in items)
            {
                collection.Items.Add(item);
            }

            // Restoring the saved value, rather than forcing true, keeps a caller that already had
            // tracking off unchanged. If Add throws, tracking stays off.
            collection.TrackCollectionChanges = trackCollectionChanges;
        }

        /// <summary>
        /// The remove range.
        /// </summary>
        /// <param name="collection">
        /// The collection.
        /// </param>
        /// <param name="items">
        /// The items.
        /// </param>
        /// <typeparam name="T">
        /// </typeparam>
        public static void RemoveRange<T>(
            this ObservableCollectionView<T> collection,
            IEnumerable<T> items)
        {
            // As in AddRange, tracking is paused for the whole batch and restored to its earlier
            // value afterwards.
            var trackCollectionChanges = collection.TrackCollectionChanges;
            collection.TrackCollectionChanges = false;

            foreach (var item in items)
            {
                // Remove takes out only the first equal item on each call, and an item that is not
                // found is skipped quietly.
                collection.Items.Remove(item);
            }

            collection.TrackCollectionChanges = trackCollectionChanges;
        }

        #endregion
    }
}
