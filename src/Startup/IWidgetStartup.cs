/*
 * Startup contract: register container providers, set a root variant per container id and widget
 * type, and load widgets with an Action named onAllLoaded.
 */
using System;

namespace Ace.Widgets.Startup
{
    public interface IWidgetStartup
    {
        void AddContainerProvider(IWidgetContainerProvider widgetContainerProvider);

        void ConfigureRootVariant(string containerId, string widgetType, string variantName);

        void LoadWidgets(Action onAllLoaded);
    }
}
