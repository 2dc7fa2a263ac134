/*
 * Variant adapter contract: CanAdaptVariant answers for a variant key, and
 * AdaptVariantConfiguration returns a configuration from a build model and an existing
 * configuration.
 */
using Ace.Variants;
using Ace.Variants.Configuration.Application;

namespace Ace.Widgets.Respin
{
    public interface IWidgetVarianAdapter
    {
        bool CanAdaptVariant(string variantKey);

        VariantConfiguration AdaptVariantConfiguration(
            VariantBuildModel variantBuildModel
            , VariantConfiguration variantConfiguration);
    }
}
