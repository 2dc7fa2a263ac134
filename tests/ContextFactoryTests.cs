/*
 * Checks how ContextFactory.Pick chooses a widget's context in each scope, using a proxy that
 * holds an application and a page context, and a root whose context and state both use the
 * application context. xUnit creates a new instance of the class for each test, so values set on
 * the fields in one test do not carry over to another.
 */
using Ace.Core;
using Ace.Core.Context;
using Ace.Core.State;
using Ace.Widgets.Factories;
using Ace.Widgets.Tree;
using Xunit;

namespace Ace.Widgets.Tests
{
    public class ContextFactoryTests
    {
        private readonly GenericContext application = new GenericContext("application", null, null);
        private readonly GenericContext page = new GenericContext("page", null, null);
        private readonly WidgetTreeNode root;
        private readonly ContextFactory factory;

        public ContextFactoryTests()
        {
            root = new WidgetTreeNode("root", null, new StateNode(application), application, true);
            factory = new ContextFactory(new ContextsProxy(application, page));
        }

        [Fact]
        public void Pick_GivesWidgetsWithOneKeyOneContextOverTheParentsState()
        {
            // Builds a child state node of the root's state; its main context falls back to the
            // application context and is given the colour red.
            var parentState = new StateNodeCreationStrategy().BuildNewStateNode(
                new TestStateConfiguration { StateNodeKey = "parentState" }, root.StateNode);
            parentState.MainContext.SetValue("colour", "red");
            var parent = new WidgetTreeNode("parent", root, parentState, parentState.MainContext, true);

            var first = factory.Pick(Custom("a", "shared"), parent);
            var second = factory.Pick(Custom("b", "shared"), parent);

            // Two widget ids with the same key under the same parent receive one shared instance,
            // keyed by that key, which reads the parent's state values.
            Assert.Same(first, second);
            Assert.Equal("shared", first.Key);
            Assert.Equal("red", first.GetValue("colour"));
        }

        [Fact]
        public void Pick_KeyedScopes_KeyByWidgetIdWhenNoKeyAndFallBackToTheApplicationWithoutAParent()
        {
            // The colour is set before the pick so that the assertion proves the keyed context
            // falls back to the application context when there is no parent.
            application.SetValue("colour", "blue");
            var context = factory.Pick(Custom("w1", "", ScopeEnum.WidgetInstanceScope), null);

            // With an empty ContextKey, the context is keyed by the widget id "w1".
            Assert.Equal("w1", context.Key);
            Assert.Equal("blue", context.GetValue("colour"));
        }

        [Fact]
        public void Pick_PageAndGlobalScopes_GiveThePageOrElseTheApplicationContext()
        {
            // With a null page context, PageContextOrParent returns the application context
            // instead.
            var withoutPage = new ContextFactory(new ContextsProxy(application, null));

            Assert.Same(page, factory.Pick(Custom("p", null, ScopeEnum.PageScope), root));
            Assert.Same(application, withoutPage.Pick(Custom("p", null, ScopeEnum.PageScope), root));
            Assert.Same(application, factory.Pick(Custom("g", null, ScopeEnum.GlobalScope), root));
        }

        [Fact]
        public void Pick_WidgetTreeNodeScope_WalksUpPastEmptyContexts()
        {
            var rootContext = new GenericContext("root", null, null);
            // "top" holds a real context; "middle" sits under it with Context.Empty, and "lone"
            // has Context.Empty and no parent.
            var top = new WidgetTreeNode("top", null, root.StateNode, rootContext, true);
            var middle = new WidgetTreeNode("middle", top, root.StateNode, Context.Empty, false);
            var lone = new WidgetTreeNode("lone", null, root.StateNode, Context.Empty, false);
            var config = Custom("t", null, ScopeEnum.WidgetTreeNodeScope);

            // Picking under "middle" skips its empty context and returns top's context; under
            // "lone" there is nothing above, so the application context comes back.
            Assert.Same(rootContext, factory.Pick(config, middle));
            Assert.Same(application, factory.Pick(config, lone));
        }

        [Fact]
        public void Pick_ReadonlyAndUnknownScopes_GiveTheEmptyOrTheParentsStateContext()
        {
            var state = new StateNode(new GenericContext("state", null, null));
            var parent = new WidgetTreeNode("parent", root, state, application, true);

            Assert.Same(Context.Empty, factory.Pick(Custom("r", null, ScopeEnum.ReadonlyScope), parent));
            // C# allows casting 99 to ScopeEnum though no member has that value, and such a scope
            // yields the parent's state main context.
            Assert.Same(state.MainContext, factory.Pick(Custom("u", null, (ScopeEnum)99), parent));
        }

        /// <summary>
        /// Leaves the scope as CustomScope unless the caller passes another.
        /// </summary>
        private static TestConfiguration Custom(string widgetId, string contextKey, ScopeEnum scope = ScopeEnum.CustomScope)
        {
            return new TestConfiguration { WidgetId = widgetId, ContextKey = contextKey, ContextScope = scope };
        }
    }
}
