/*
 * Indexed collection of child nodes, added and removed by node but searched by widget id.
 */
namespace Ace.Widgets.Tree
{
    public interface IWidgetTreeChildren
    {
        int Count { get; }

        IWidgetTreeNode this[int index] { get; }

        void Add(IWidgetTreeNode child);

        void Remove(IWidgetTreeNode child);

        bool Contains(string widgetId);
    }
}
