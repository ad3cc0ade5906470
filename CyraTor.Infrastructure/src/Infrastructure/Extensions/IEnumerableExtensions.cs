namespace CyraTor.Infrastructure.Extensions
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// The i enumerable extensions.
    /// </summary>
    public static class IEnumerableExtensions
    {
        #region Public Methods and Operators

        /// <summary>
        /// The except.
        /// </summary>
        /// <param name="collection">
        /// The collection.
        /// </param>
        /// <param name="except">
        /// The except.
        /// </param>
        /// <returns>
        /// The <see cref="IEnumerable"/>.
        /// </returns>
        public static IEnumerable<ulong> Except(
            this IEnumerable<ulong> collection,
            ulong except)
        {
            // This is lazy and filters every element equal to except, not just the first one. An
            // empty input gives an empty result.
            return collection.Where(i => i != except);
        }

        #endregion
    }
}
