using Ace.Core.Context;
using Ace.Widgets.Configuration;
using Ace.Widgets.Tree;

namespace Ace.Widgets.Factories
{
    /// <summary>
    /// Chooses the context a new widget reads and writes.
    /// </summary>
    public interface IContextFactory
    {
        IWritableContext Pick(IWidgetConfiguration configuration, IWidgetTreeNode parentNode);
    }
}
