using Ace.Core.State;
using Ace.Widgets.Configuration;
using Ace.Widgets.Tree;

namespace Ace.Widgets.Factories
{
    /// <summary>
    /// Chooses the state node a new widget uses.
    /// </summary>
    public interface IStateNodeFactory
    {
        IStateNode Pick(IWidgetConfiguration widgetConfiguration, IWidgetTreeNode parentNode);
    }
}
