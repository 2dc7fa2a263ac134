/*
 * Read-only state for one widget: its id, snapshot, life scope and configuration.
 */
using Ace.Core;
using Ace.Widgets.Configuration;

namespace Ace.Widgets.State
{
    public interface IWidgetState
    {
        string WidgetId { get; }
        IWidgetStateSnapshot Snapshot { get; }
        ScopeEnum StateLifeScope { get; }
        IWidgetConfiguration Configuration { get; }
    }
}
