/*
 * Checks a WidgetTreeNode's branch readiness over a three-level tree, the IgnoreChildrenReady
 * flag, and the Accept and ReportEvent pass-throughs. Nodes come from a helper that gives each one
 * its own context and state node, and children are added to ChildNodes by hand, as the constructor
 * does not do so.
 */
using System.Collections.Generic;
using Ace.Core.Context;
using Ace.Core.State;
using Ace.Widgets.Tree;
using Xunit;

namespace Ace.Widgets.Tests
{
    public class WidgetTreeNodeTests
    {
        /// <summary>
        /// A field initializer, so each test gets a fresh root with no children and no subscribers.
        /// </summary>
        private readonly WidgetTreeNode root = Node("root", null);

        [Fact]
        public void IsBranchReady_WaitsForEveryChildBranch()
        {
            var child = Node("child", root);
            var grandchild = Node("grandchild", child);
            root.ChildNodes.Add(child);
            child.ChildNodes.Add(grandchild);
            root.IsReady = true;
            child.IsReady = true;

            // Contains looks only at direct children, so the grandchild is not found from the
            // root.
            Assert.True(root.HasChildren);
            Assert.True(root.ChildNodes.Contains("child"));
            Assert.False(root.ChildNodes.Contains("grandchild"));
            // The root and the child are ready, but the unready grandchild makes the whole branch
            // false.
            Assert.False(root.IsBranchReady);

            grandchild.IsReady = true;
            Assert.True(root.IsBranchReady);
        }

        [Fact]
        public void IsBranchReady_IgnoresChildrenOnlyWhenTheNodeItselfIsReady()
        {
            root.ChildNodes.Add(Node("child", root));
            root.IgnoreChildrenReady = true;

            // IgnoreChildrenReady does not help while the root itself is not ready; once it is,
            // the unready child is skipped.
            Assert.False(root.IsBranchReady);
            root.IsReady = true;
            Assert.True(root.IsBranchReady);
        }

        [Fact]
        public void AcceptAndReportEvent_HandTheNodeToTheVisitorAndTheEventToSubscribers()
        {
            var visitor = new RecordingVisitor();
            var treeEvent = new TreeEvent();
            IWidgetTreeEvent received = null;
            // The lambda stores the event it receives, so the assertion can compare it with the
            // one reported.
            root.OnNodeEvent += e => received = e;

            root.Accept(visitor);
            root.ReportEvent(treeEvent);

            // Assert.Single fails unless exactly one node was visited and returns that node.
            Assert.Same(root, Assert.Single(visitor.Visited));
            Assert.Same(treeEvent, received);
        }

        /// <summary>
        /// Each node gets a context keyed by its id, its own StateNode, and state ownership.
        /// </summary>
        private static WidgetTreeNode Node(string id, IWidgetTreeNode parent)
        {
            var context = new GenericContext(id, null, null);
            return new WidgetTreeNode(id, parent, new StateNode(context), context, true);
        }

        private class RecordingVisitor : IWidgetTreeVisitor
        {
            public readonly List<IWidgetTreeNode> Visited = new List<IWidgetTreeNode>();

            public void Visit(IWidgetTreeNode node)
            {
                Visited.Add(node);
            }
        }

        private class TreeEvent : IWidgetTreeEvent
        {
            public IWidgetTreeNode Node { get; set; }
        }
    }
}
