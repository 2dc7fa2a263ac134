/*
 * Builds a small widget tree from a list of configurations, letting the two factories choose each
 * node's state node and context, then prints what they chose and checks branch readiness. A
 * configuration finds its parent by id in a dictionary seeded with the root, so every parent must
 * appear in the list before its children. After the tree is built, greetings are set on the
 * application context and on one shared context. Each node then prints its context, whether it
 * reuses its parent's state node, and the greeting it resolves. Every node but the last is marked
 * ready, and the root's IsBranchReady is printed before and after that last node is marked ready.
 */
using System;
using System.Collections.Generic;
using Ace.Core;
using Ace.Core.Configuration;
using Ace.Core.Context;
using Ace.Core.State;
using Ace.Widgets.Configuration;
using Ace.Widgets.Factories;
using Ace.Widgets.Tree;

namespace Ace.Widgets.Example
{
    /// <summary>
    /// Does a caller's part: builds a small widget tree with the factories and prints what they chose.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            var application = new GenericContext("application", null, null);
            var page = new GenericContext("page", null, null);
            // The page context is not null, so PageContextOrParent returns it rather than the
            // application context.
            var contextFactory = new ContextFactory(new ContextsProxy(application, page));
            var stateNodeFactory = new StateNodeFactory(new StateNodeCreationStrategy());
            // The root uses the application context both as its context and as its state node's
            // main context, and is marked as a state owner, so a widget that declares state under
            // it can get a child state node.
            var root = new WidgetTreeNode("root", null, new StateNode(application), application, true);

            // Kept in its own variable so the same configuration can be passed to Pick a second
            // time after the loop.
            var stateful = new ExampleStateConfiguration("stateful", "", ScopeEnum.CustomScope, "root", "stateful-state");
            // Order matters: "tree-node" names "readonly" as its parent, so "readonly" must come
            // first, and "stateful" is last so the readiness check can hold it back.
            var configurations = new List<ExampleConfiguration>
            {
                new ExampleConfiguration("shared-a", "shared", ScopeEnum.CustomScope, "root"),
                new ExampleConfiguration("shared-b", "shared", ScopeEnum.CustomScope, "root"),
                new ExampleConfiguration("instance", "", ScopeEnum.WidgetInstanceScope, "root"),
                new ExampleConfiguration("page", "", ScopeEnum.PageScope, "root"),
                new ExampleConfiguration("global", "", ScopeEnum.GlobalScope, "root"),
                new ExampleConfiguration("readonly", "", ScopeEnum.ReadonlyScope, "root"),
                new ExampleConfiguration("tree-node", "", ScopeEnum.WidgetTreeNodeScope, "readonly"),
                stateful
            };

            var nodes = new Dictionary<string, WidgetTreeNode> { { root.Id, root } };
            foreach (var configuration in configurations)
            {
                // The indexer throws KeyNotFoundException if the parent id has not been added yet.
                var parent = nodes[configuration.ParentId];
                var stateNode = stateNodeFactory.Pick(configuration, parent);
                var context = contextFactory.Pick(configuration, parent);
                // A node counts as a state owner only when the factory returned a state node other
                // than its parent's, which here happens just for "stateful".
                var node = new WidgetTreeNode(configuration.WidgetId, parent, stateNode, context, stateNode != parent.StateNode);
                parent.ChildNodes.Add(node);
                // Dictionary.Add throws on a duplicate widget id, so each configuration needs a
                // distinct WidgetId.
                nodes.Add(node.Id, node);
            }

            application.SetValue("greeting", "hello from the application");
            // The factory tests show that two custom-scope widgets with one key under one parent
            // get the same context, so shared-b also reads this greeting.
            nodes["shared-a"].Context.SetValue("greeting", "hello from the shared context");

            foreach (var configuration in configurations)
            {
                var node = nodes[configuration.WidgetId];
                Print(node.Id, node, node.StateNode);
            }
            // The factory tests show that a second Pick with the same configuration and parent
            // returns the node already built and marks it not removable. The earlier line for
            // "stateful" therefore prints removable True, and this one prints False.
            Print("stateful, picked again", nodes["stateful"], stateNodeFactory.Pick(stateful, root));

            root.IsReady = true;
            // Stops one short of the end, leaving "stateful" (the last configuration) not ready.
            for (var i = 0; i < configurations.Count - 1; i++)
            {
                nodes[configurations[i].WidgetId].IsReady = true;
            }
            // Prints False: "stateful" is a direct child of the root and its IsReady is still
            // false.
            Console.WriteLine("root IsBranchReady before the last node is ready: " + root.IsBranchReady);
            nodes[stateful.WidgetId].IsReady = true;
            Console.WriteLine("root IsBranchReady after the last node is ready: " + root.IsBranchReady);
        }

        private static void Print(string label, IWidgetTreeNode node, IStateNode stateNode)
        {
            // Comparing as object checks reference identity, so only the shared Context.Empty
            // instance matches; its Key is null, so it gets a label of its own.
            var context = (object)node.Context == (object)Context.Empty ? "Context.Empty" : "context " + node.Context.Key;
            var state = stateNode == node.ParentNode.StateNode
                ? "the parent's state node"
                : "its own state node (removable: " + ((StateNode)stateNode).IsRemovable + ")";
            // GetValue falls back through each context's fallback chain; Context.Empty has neither
            // values nor a fallback, so it prints "(none)".
            Console.WriteLine("{0}: {1}, {2}, greeting = {3}", label, context, state, node.Context.GetValue("greeting") ?? "(none)");
        }
    }

    /// <summary>
    /// The caller's widget configuration, with the id of the widget's parent.
    /// </summary>
    internal class ExampleConfiguration : IWidgetConfiguration
    {
        /// <summary>
        /// ParentId is not part of IWidgetConfiguration; only Main reads it, to place the node
        /// under its parent.
        /// </summary>
        public ExampleConfiguration(string widgetId, string contextKey, ScopeEnum contextScope, string parentId)
        {
            WidgetId = widgetId;
            ContextKey = contextKey;
            ContextScope = contextScope;
            ParentId = parentId;
        }

        public string WidgetId { get; private set; }

        public string ContextKey { get; private set; }

        public ScopeEnum ContextScope { get; private set; }

        public string ParentId { get; private set; }
    }

    /// <summary>
    /// A widget configuration that declares state under a state node key.
    /// </summary>
    internal class ExampleStateConfiguration : ExampleConfiguration, IStateEssentialConfiguration
    {
        public ExampleStateConfiguration(string widgetId, string contextKey, ScopeEnum contextScope, string parentId, string stateNodeKey)
            : base(widgetId, contextKey, contextScope, parentId)
        {
            StateNodeKey = stateNodeKey;
        }

        public string StateNodeKey { get; private set; }
    }
}
