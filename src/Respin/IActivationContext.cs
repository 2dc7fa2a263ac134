/*
 * Pairs an activation kind with a display area key for a widget.
 */
namespace Ace.Widgets.Respin
{
    public interface IActivationContext
    {
        ActivationTypeEnum ActivationType { get; }
        string DisplayAreaKey { get; }
    }
}
