namespace Ace.Widgets.Container
{
    /// <summary>
    /// Container of widgets that startup loads.
    /// </summary>
    public interface IWidgetContainer
    {
    }
}
