/*
 * GetSelectorBuilder returns a builder by key, and Select resolves a selector to a class-typed
 * value.
 */
namespace Ace.Widgets.Respin
{
    public interface IRespinSelectorsBridgeFacade
    {
        RespinSelectorBuilderDelegate GetSelectorBuilder(string key);
        T Select<T>(IRespinSelector selector) where T : class;
    }
}
