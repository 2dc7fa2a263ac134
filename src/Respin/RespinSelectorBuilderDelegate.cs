/*
 * Builder signature that makes a selector from any number of arguments.
 */
namespace Ace.Widgets.Respin
{
    public delegate IRespinSelector RespinSelectorBuilderDelegate(
        params object[] args);
}
