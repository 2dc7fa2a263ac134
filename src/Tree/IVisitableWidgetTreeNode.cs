/*
 * Visitor-pattern hook through which a node accepts an IWidgetTreeVisitor.
 */
namespace Ace.Widgets.Tree
{
    public interface IVisitableWidgetTreeNode
    {
        void Accept(IWidgetTreeVisitor visitor);
    }
}
