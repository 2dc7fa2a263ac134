/*
 * Holds a node's direct children in a list, in the order they were added, with index access,
 * removal and lookup by widget id.
 */
using System.Collections.Generic;

namespace Ace.Widgets.Tree
{
    /// <summary>
    /// A node's child nodes, kept in the order they were added.
    /// </summary>
    public class WidgetTreeChildren : IWidgetTreeChildren
    {
        private readonly List<IWidgetTreeNode> children = new List<IWidgetTreeNode>();

        public int Count
        {
            get { return children.Count; }
        }

        public IWidgetTreeNode this[int index]
        {
            get { return children[index]; }
        }

        public void Add(IWidgetTreeNode child)
        {
            // Nothing stops the same child or a repeated id from being added twice.
            children.Add(child);
        }

        public void Remove(IWidgetTreeNode child)
        {
            // List.Remove drops only the first reference equal to the child and does nothing if
            // the child is absent.
            children.Remove(child);
        }

        /// <summary>
        /// Scans only direct children by Id, in linear time; grandchildren are not searched.
        /// </summary>
        public bool Contains(string widgetId)
        {
            foreach (var child in children)
            {
                if (child.Id == widgetId)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
