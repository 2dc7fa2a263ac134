/*
 * Write-side contract for a widget id, letting a builder set its configuration and snapshot.
 */
using Ace.Widgets.Configuration;

namespace Ace.Widgets.State
{
    public interface IWidgetStateBuildContract
    {
        string WidgetId { get; }

        void Configure(
            IWidgetConfiguration configuration);

        void SetSnapshot(
            IWidgetStateSnapshot snapshot);
    }
}
