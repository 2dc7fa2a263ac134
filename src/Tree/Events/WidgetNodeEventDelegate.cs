/*
 * Handler signature for node events, used by the OnNodeEvent event.
 */
namespace Ace.Widgets.Tree.Events
{
    public delegate void WidgetNodeEventDelegate(IWidgetTreeEvent treeEvent);
}
