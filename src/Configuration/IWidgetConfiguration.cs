using Ace.Core;

namespace Ace.Widgets.Configuration
{
    /// <summary>
    /// Configuration of one widget, handed in by the library's caller.
    /// </summary>
    public interface IWidgetConfiguration
    {
        string WidgetId { get; }

        /// <summary>
        /// Key of the shared context; when empty, the widget id is used.
        /// </summary>
        string ContextKey { get; }

        ScopeEnum ContextScope { get; }
    }
}
