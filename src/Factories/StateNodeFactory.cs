using Ace.Core.Configuration;
using Ace.Core.State;
using Ace.Widgets.Configuration;
using Ace.Widgets.Tree;
using StateNode = Ace.Core.State.StateNode;

namespace Ace.Widgets.Factories
{
    public class StateNodeFactory : IStateNodeFactory
    {
        private readonly IStateNodeCreationStrategy creationStrategy;

        public StateNodeFactory(IStateNodeCreationStrategy creationStrategy)
        {
            this.creationStrategy = creationStrategy;
        }

        /// <summary>
        /// Reuses the parent's state node unless the widget declares state and the parent owns
        /// state or is null; otherwise finds or builds a child under the parent's node, or builds
        /// a root node when there is no parent. A widget that declares no state and has no parent
        /// gets no state node.
        /// </summary>
        public IStateNode Pick(IWidgetConfiguration widgetConfiguration,IWidgetTreeNode parentNode)
        {
            if (UsesParentStateNode(widgetConfiguration, parentNode))
            {
                return parentNode == null ? null : parentNode.StateNode;
            }
            var stateEssentialConfiguration = (IStateEssentialConfiguration) widgetConfiguration;
            var stateNodeKey = stateEssentialConfiguration.StateNodeKey;


            // When the parent is null, the state checks pass and the strategy builds a root node.
            return parentNode != null && parentNode.StateNode.ChildNodes.ContainsKey(stateNodeKey)
                ? GetExistingStateNode(stateNodeKey ,parentNode.StateNode)
                : creationStrategy.BuildNewStateNode(stateEssentialConfiguration, parentNode == null ? null : parentNode.StateNode);
        }

        private bool UsesParentStateNode(IWidgetConfiguration widgetConfiguration, IWidgetTreeNode parentNode)
        {
            return !(widgetConfiguration is IStateEssentialConfiguration) || parentNode != null && !parentNode.IsStateOwner;
        }

        private IStateNode GetExistingStateNode(string stateNodeKey, IStateNode parentNodeStateNode)
        {
            StateNode stateNode = (StateNode) parentNodeStateNode.ChildNodes[stateNodeKey];
            // A reused node is marked as not removable.
            stateNode.IsRemovable = false;
            return stateNode;
        }
    }
}
