namespace Ace.Widgets.Tree
{
    /// <summary>
    /// The widget tree that the widgets proxy exposes.
    /// </summary>
    public class WidgetTree
    {
    }
}
