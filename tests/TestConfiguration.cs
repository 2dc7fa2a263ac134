using Ace.Core;
using Ace.Core.Configuration;
using Ace.Widgets.Configuration;

namespace Ace.Widgets.Tests
{
    /// <summary>
    /// A widget configuration as the library's caller hands one in.
    /// </summary>
    internal class TestConfiguration : IWidgetConfiguration
    {
        public string WidgetId { get; set; }

        public string ContextKey { get; set; }

        public ScopeEnum ContextScope { get; set; }
    }

    /// <summary>
    /// A widget configuration that declares state.
    /// </summary>
    internal class TestStateConfiguration : TestConfiguration, IStateEssentialConfiguration
    {
        public string StateNodeKey { get; set; }
    }
}
