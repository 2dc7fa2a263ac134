namespace Ace.Widgets.Variants
{
    /// <summary>
    /// Delegate used to alter the widget container key,
    /// that will be used to build a widget tree.
    /// </summary>
    public delegate string WidgetContainerKeyProcessingDelegate(
        object operationId
        , string baseWidgetContainerKey);
}
