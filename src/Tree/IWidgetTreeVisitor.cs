/*
 * Visitor counterpart to Accept, called with one tree node per Visit.
 */
namespace Ace.Widgets.Tree
{
    public interface IWidgetTreeVisitor
    {
        void Visit(IWidgetTreeNode node);
    }
}
