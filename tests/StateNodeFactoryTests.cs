/*
 * Checks when StateNodeFactory.Pick builds a new state node through StateNodeCreationStrategy and
 * when it hands back an existing one, over a root whose state node uses the application context. A
 * fresh instance per test gives each test an empty root state.
 */
using Ace.Core;
using Ace.Core.Context;
using Ace.Core.State;
using Ace.Widgets.Factories;
using Ace.Widgets.Tree;
using Xunit;

namespace Ace.Widgets.Tests
{
    public class StateNodeFactoryTests
    {
        private readonly GenericContext application = new GenericContext("application", null, null);
        private readonly StateNode rootState;
        private readonly WidgetTreeNode root;
        private readonly StateNodeFactory factory = new StateNodeFactory(new StateNodeCreationStrategy());

        public StateNodeFactoryTests()
        {
            rootState = new StateNode(application);
            root = new WidgetTreeNode("root", null, rootState, application, true);
        }

        [Fact]
        public void Pick_BuildsAChildUnderTheParentThenReusesItAsNotRemovable()
        {
            // Set before building, so reading red through the child's context proves it falls back
            // to the root state's main context.
            application.SetValue("colour", "red");
            var config = new TestStateConfiguration { WidgetId = "w", StateNodeKey = "k", ContextScope = ScopeEnum.CustomScope };

            // The cast exposes IsRemovable, which is not part of IStateNode.
            var built = (StateNode)factory.Pick(config, root);

            Assert.Same(built, rootState.ChildNodes["k"]);
            Assert.True(built.IsRemovable);
            Assert.Equal("k", built.MainContext.Key);
            Assert.Equal("red", built.MainContext.GetValue("colour"));

            // A second pick with the same configuration and parent returns the node already
            // registered under "k" and marks it not removable.
            Assert.Same(built, factory.Pick(config, root));
            Assert.False(built.IsRemovable);
        }

        [Fact]
        public void Pick_ReusesTheParentsNode_WhenNoStateIsDeclaredOrTheParentOwnsNone()
        {
            // "notOwner" reuses the root's state node but is not its owner, so even a widget that
            // declares state gets that node back, and no child is added.
            var notOwner = new WidgetTreeNode("child", root, rootState, application, false);
            var declared = new TestStateConfiguration { WidgetId = "s", StateNodeKey = "k" };

            Assert.Same(rootState, factory.Pick(new TestConfiguration { WidgetId = "plain" }, root));
            Assert.Same(rootState, factory.Pick(declared, notOwner));
            Assert.Empty(rootState.ChildNodes);
        }

        [Fact]
        public void Pick_BuildsARootNodeOrReusesNone_WhenTheWidgetHasNoParent()
        {
            var config = new TestStateConfiguration { WidgetId = "r", StateNodeKey = "k" };

            // With no parent, a root state node is built and not registered anywhere.
            var built = factory.Pick(config, null);

            Assert.Equal("k", built.MainContext.Key);
            // Without a parent and without declared state there is no node to reuse, so Pick
            // returns null.
            Assert.Null(factory.Pick(new TestConfiguration { WidgetId = "plain" }, null));
        }
    }
}
