using System;
using System.Collections.Generic;
using System.Windows;

namespace CyraTor.Views
{
    /// <summary>
    /// Static helpers for searching the visual and logical trees of WPF elements.
    /// </summary>
    internal class ControlHelper
    {
        /// <summary>
        /// Finds a Parent of a given item on the visual tree.
        /// </summary>
        /// <typeparam name="T">The Type of the Parent (i.e. DataGrid)</typeparam>
        /// <param name="child">A direct or indirect child of the
        /// parent. Usually the element asking--very useful when inside DataTemplates.</param>
        internal static T FindVisualParent<T>(DependencyObject child)
          where T : DependencyObject
        {
            // Get the parent of this object
            DependencyObject parentObject = System.Windows.Media.VisualTreeHelper.GetParent(child);

            // We've reached the end of the tree
            if (parentObject == null) return null;

            // Check if the parent matches the type we're looking for
            T parent = parentObject as T;
            // The nearest ancestor of type T is returned; a match further up is never reached.
            if (parent != null)
            {
                return parent;
            }
            else
            {
                return FindVisualParent<T>(parentObject);
            }
        }

        /// <summary>
        /// Finds all children of a given type in the visual tree.
        /// </summary>
        /// <typeparam name="T">The Type of the Child (i.e. DataGrid).</typeparam>
        /// <param name="depObj">A direct or indirect parent of the queried items.</param>
        internal static IEnumerable<T> FindVisualChildren<T>(DependencyObject depObj)
           where T : DependencyObject
        {
            // A null root yields an empty sequence instead of throwing.
            if (depObj != null)
            {
                // Enumerate over the visual children of the supplied parent
                for (int i = 0; i < System.Windows.Media.VisualTreeHelper.GetChildrenCount(depObj); i++)
                {
                    DependencyObject child =
                          System.Windows.Media.VisualTreeHelper.GetChild(depObj, i);

                    // Results come depth-first in pre-order: each match is yielded before its own
                    // descendants are searched.
                    if (child != null && child is T)
                        yield return (T)child;

                    foreach (T childOfChild in FindVisualChildren<T>(child))
                        yield return childOfChild;
                }
            }
        }

        /// <summary>
        /// A parent that is not a DependencyObject is passed on as null.
        /// </summary>
        internal static List<T> FindLogicalChildren<T>(object parent) where T : DependencyObject
        {
            List<T> logicalCollection = new List<T>();
            FindLogicalChildren<T>(parent as DependencyObject, logicalCollection);
            return logicalCollection;
        }

        private static void FindLogicalChildren<T>(DependencyObject parent, List<T> logicalCollection) where T : DependencyObject
        {
            var children = LogicalTreeHelper.GetChildren(parent);

            // The logical tree can hold non-visual items such as strings; only DependencyObjects
            // are collected or searched further.
            foreach (var child in children)
                if (child is DependencyObject)
                {
                    var depChild = child as DependencyObject;
                    if (child is T)
                    {
                        logicalCollection.Add(child as T);
                    }

                    // The search continues below a match, so nested elements of type T are all
                    // returned.
                    FindLogicalChildren<T>(depChild, logicalCollection);
                }
        }
    }
}
