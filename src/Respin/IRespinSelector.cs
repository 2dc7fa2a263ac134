namespace Ace.Widgets.Respin
{
    /// <summary>
    /// Selector built for respin widgets and run through the selectors bridge.
    /// </summary>
    public interface IRespinSelector
    {
    }
}
