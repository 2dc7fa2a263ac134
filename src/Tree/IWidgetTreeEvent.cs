/*
 * Tree event contract that carries only the node it concerns.
 */
namespace Ace.Widgets.Tree
{
    public interface IWidgetTreeEvent
    {
        IWidgetTreeNode Node { get; }
    }
}
