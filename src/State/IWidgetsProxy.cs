/*
 * Proxy over a widget tree: add a widget under a parent id, and look up, check or remove widgets
 * by id.
 */
using Ace.Widgets.Tree;

namespace Ace.Widgets.State
{
    public interface IWidgetsProxy
    {
        WidgetTree WidgetTree { get; }
        WidgetTreeNode AddWidget(string widgetId, string parentWidgetId);
        IWidgetTreeNode GetWidget(string widgetId);
        bool HasWidget(string widgetId);
        void RemoveWidget(string widgetId);
    }
}
