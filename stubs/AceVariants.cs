// Stand-in for the outside library Ace.Variants: the types src/ names; it calls none of their members.
namespace Ace.Variants
{
    /// <summary>
    /// What a variant is built from.
    /// </summary>
    public class VariantBuildModel
    {
    }
}

namespace Ace.Variants.Configuration.Application
{
    /// <summary>
    /// Configuration of a variant.
    /// </summary>
    public class VariantConfiguration
    {
    }
}

namespace Ace.Variants.Lifetime
{
    /// <summary>
    /// Lifetime manager of a variant built synchronously.
    /// </summary>
    public interface IVariantLifetimeManager
    {
    }

    /// <summary>
    /// Lifetime manager of a variant built asynchronously.
    /// </summary>
    public interface IAsyncVariantLifetimeManager
    {
    }
}
