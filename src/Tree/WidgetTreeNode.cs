/*
 * Holds one widget's place in the tree: its parent, children, state node and context, all fixed by
 * the constructor, plus readiness flags that the caller sets. IsBranchReady combines this node's
 * IsReady with its children's branches, recursing down the tree. Accept hands the node to a
 * visitor, and ReportEvent passes an event to the OnNodeEvent subscribers. The constructor does
 * not add the node to its parent's ChildNodes, so the caller must, or branch readiness will not
 * see it.
 */
using Ace.Core.Context;
using Ace.Core.State;
using Ace.Widgets.Tree.Events;

namespace Ace.Widgets.Tree
{
    /// <summary>
    /// Node of the widget tree; the caller adds it to its parent's ChildNodes.
    /// </summary>
    public class WidgetTreeNode : IWidgetTreeNode
    {
        public WidgetTreeNode(
            string id
            , IWidgetTreeNode parentNode
            , IStateNode stateNode
            , IWritableContext context
            , bool isStateOwner)
        {
            Id = id;
            ParentNode = parentNode;
            StateNode = stateNode;
            Context = context;
            IsStateOwner = isStateOwner;
            // Every node starts with an empty child list; ChildNodes has a private setter, so only
            // the contents change later.
            ChildNodes = new WidgetTreeChildren();
        }

        public event WidgetNodeEventDelegate OnNodeEvent;

        public bool IgnoreChildrenReady { get; set; }

        public bool IsReady { get; set; }

        public bool IsActive { get; set; }

        /// <summary>
        /// Ready when this node is ready and, unless IgnoreChildrenReady is set, each child's branch is.
        /// </summary>
        public bool IsBranchReady
        {
            get
            {
                // A node that is not ready returns false whatever its children are; a ready node
                // with IgnoreChildrenReady set returns true without looking at them.
                if (!IsReady || IgnoreChildrenReady)
                {
                    return IsReady;
                }
                // Recurses through each child's own IsBranchReady, stopping at the first false.
                // With the root and its child ready but a grandchild not ready, the child returns
                // false, so the root does too.
                for (var i = 0; i < ChildNodes.Count; i++)
                {
                    if (!ChildNodes[i].IsBranchReady)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        public bool IsStateOwner { get; private set; }

        public string Id { get; private set; }

        public IWidgetTreeNode ParentNode { get; private set; }

        public IWidgetTreeChildren ChildNodes { get; private set; }

        public IStateNode StateNode { get; private set; }

        public IWritableContext Context { get; private set; }

        public bool HasChildren
        {
            get { return ChildNodes.Count > 0; }
        }

        public void Accept(IWidgetTreeVisitor visitor)
        {
            visitor.Visit(this);
        }

        public void ReportEvent(IWidgetTreeEvent widgetTreeEvent)
        {
            // With no subscribers the delegate is null and the event is dropped.
            if (OnNodeEvent != null)
            {
                OnNodeEvent(widgetTreeEvent);
            }
        }
    }
}
