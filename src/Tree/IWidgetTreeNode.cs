/*
 * Full widget tree node: joins visitor and event support with settable ready, active and
 * ignore-children-ready flags, a read-only branch readiness flag, parent and child links, and an
 * attached state node and writable context.
 */
using Ace.Core.Context;
using Ace.Core.State;

namespace Ace.Widgets.Tree
{
    public interface IWidgetTreeNode :
        IVisitableWidgetTreeNode
        , IEventableWidgetTreeNode
    {
        bool IgnoreChildrenReady { get; set; }

        bool IsReady { get; set; }

        bool IsActive { get; set; }

        bool IsBranchReady { get; }

        bool IsStateOwner { get; }

        string Id { get; }

        IWidgetTreeNode ParentNode { get; }

        IWidgetTreeChildren ChildNodes { get; }

        IStateNode StateNode { get; }

        IWritableContext Context { get; }

        bool HasChildren { get; }
    }
}
