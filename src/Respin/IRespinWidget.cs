/*
 * Read-only view of a widget: its key, blueprint, activation context and rendered flag.
 */
namespace Ace.Widgets.Respin
{
    public interface IRespinWidget
    {
        string Key { get; }

        IRespinWidgetBlueprint Blueprint { get; }

        IActivationContext Activation { get; }

        bool Rendered { get; }
    }
}
