/*
 * Build takes a blueprint with an activation context and returns a lifetime manager; the other
 * members check for, fetch, or get the lifetime manager of a widget by key.
 */
namespace Ace.Widgets.Respin
{
    public interface IRespinWidgetManager
    {
        bool Exists(string widgetKey);

        IRespinWidgetLifetimeManager Build(
            IRespinWidgetBlueprint blueprint
            , IActivationContext activation);

        IRespinWidget GetWidget(string widgetKey);

        IRespinWidgetLifetimeManager GetLifetimeManager(
            string widgetKey);
    }
}
