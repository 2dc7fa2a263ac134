/*
 * Parameterless callback signature with no result, named for tree readiness.
 */
namespace Ace.Widgets.Tree
{
    public delegate void WidgetTreeIsReadyDelegate();
}
