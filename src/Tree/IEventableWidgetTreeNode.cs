/*
 * Pairs an OnNodeEvent subscription point with a ReportEvent method taking a tree event.
 */
using Ace.Widgets.Tree.Events;

namespace Ace.Widgets.Tree
{
    public interface IEventableWidgetTreeNode
    {
        event WidgetNodeEventDelegate OnNodeEvent;

        void ReportEvent(IWidgetTreeEvent widgetTreeEvent);
    }
}
