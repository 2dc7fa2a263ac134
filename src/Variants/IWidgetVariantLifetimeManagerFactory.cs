/*
 * Builds variant lifetime managers, in synchronous or async form, from a variant build model and a
 * disposable container the caller passes in.
 */
using Ace.Core.Disposable;
using Ace.Variants;
using Ace.Variants.Lifetime;

namespace Ace.Widgets.Variants
{
    public interface IWidgetVariantLifetimeManagerFactory
    {
        IVariantLifetimeManager Build(
            VariantBuildModel variantBuildModel
            , IDisposableContainer disposableContainer);

        IAsyncVariantLifetimeManager BuildAsync(
            VariantBuildModel variantBuildModel, IDisposableContainer disposableContainer);
    }
}
