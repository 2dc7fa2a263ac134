// Stand-in for the outside library Ace.Core: scopes, contexts, state nodes and the types that
// src/ names, with only the members that src/ calls.
using System.Collections.Generic;
using Ace.Core.Configuration;
using Ace.Core.Context;

namespace Ace.Core
{
    /// <summary>
    /// Where a widget's context or state lives.
    /// </summary>
    public enum ScopeEnum
    {
        CustomScope,
        WidgetInstanceScope,
        PageScope,
        GlobalScope,
        WidgetTreeNodeScope,
        ReadonlyScope
    }
}

namespace Ace.Core.Context
{
    /// <summary>
    /// Named values, read from the context itself first and then from its fallback.
    /// </summary>
    public interface IContext
    {
        string Key { get; }

        object GetValue(string name);
    }

    /// <summary>
    /// A context that also takes values.
    /// </summary>
    public interface IWritableContext : IContext
    {
        void SetValue(string name, object value);
    }

    /// <summary>
    /// A context holding its own values over an optional fallback context.
    /// </summary>
    public class Context : IWritableContext
    {
        /// <summary>
        /// The one shared context with no key, values or fallback; values set on it are dropped.
        /// </summary>
        public static readonly Context Empty = new Context(null, null, null);

        private readonly Dictionary<string, object> values;
        private readonly IContext fallback;

        protected Context(string key, Dictionary<string, object> values, IContext fallback)
        {
            Key = key;
            this.values = values == null
                ? new Dictionary<string, object>()
                : new Dictionary<string, object>(values);
            this.fallback = fallback;
        }

        public string Key { get; private set; }

        public object GetValue(string name)
        {
            object value;
            if (values.TryGetValue(name, out value))
            {
                return value;
            }
            return fallback == null ? null : fallback.GetValue(name);
        }

        public void SetValue(string name, object value)
        {
            if (this != Empty)
            {
                values[name] = value;
            }
        }
    }

    /// <summary>
    /// A keyed context whose values start from the given dictionary.
    /// </summary>
    public class GenericContext : Context
    {
        public GenericContext(string key, Dictionary<string, object> values, IContext fallback)
            : base(key, values, fallback)
        {
        }
    }

    /// <summary>
    /// The application and page contexts, and the contexts registered by key.
    /// </summary>
    public interface IContextsProxy
    {
        IWritableContext PageContextOrParent { get; }

        IWritableContext ApplicationContext { get; }

        bool Contains(string key);

        IWritableContext GetContext(string key);

        void RegisterContext(IWritableContext context);
    }

    /// <summary>
    /// Keeps registered contexts by their Key; the page context falls back to the application one.
    /// </summary>
    public class ContextsProxy : IContextsProxy
    {
        private readonly Dictionary<string, IWritableContext> contexts = new Dictionary<string, IWritableContext>();
        private readonly IWritableContext pageContext;

        public ContextsProxy(IWritableContext applicationContext, IWritableContext pageContext)
        {
            ApplicationContext = applicationContext;
            this.pageContext = pageContext;
        }

        public IWritableContext PageContextOrParent
        {
            get { return pageContext ?? ApplicationContext; }
        }

        public IWritableContext ApplicationContext { get; private set; }

        public bool Contains(string key)
        {
            return contexts.ContainsKey(key);
        }

        public IWritableContext GetContext(string key)
        {
            return contexts[key];
        }

        public void RegisterContext(IWritableContext context)
        {
            contexts[context.Key] = context;
        }
    }
}

namespace Ace.Core.Configuration
{
    /// <summary>
    /// Configuration of a widget that declares state, under the key of its state node.
    /// </summary>
    public interface IStateEssentialConfiguration
    {
        string StateNodeKey { get; }
    }
}

namespace Ace.Core.State
{
    /// <summary>
    /// Node of the state tree: its main context and its children by key.
    /// </summary>
    public interface IStateNode
    {
        IDictionary<string, IStateNode> ChildNodes { get; }

        IWritableContext MainContext { get; }
    }

    /// <summary>
    /// State node built on a main context; a new node is removable.
    /// </summary>
    public class StateNode : IStateNode
    {
        public StateNode(IWritableContext mainContext)
        {
            MainContext = mainContext;
            ChildNodes = new Dictionary<string, IStateNode>();
            IsRemovable = true;
        }

        public IDictionary<string, IStateNode> ChildNodes { get; private set; }

        public IWritableContext MainContext { get; private set; }

        public bool IsRemovable { get; set; }
    }

    /// <summary>
    /// Builds the state node of a widget that declares state.
    /// </summary>
    public interface IStateNodeCreationStrategy
    {
        IStateNode BuildNewStateNode(IStateEssentialConfiguration configuration, IStateNode parent);
    }

    /// <summary>
    /// Builds a child state node keyed by StateNodeKey, whose context falls back to the parent's;
    /// with no parent, a root node whose context has no fallback.
    /// </summary>
    public class StateNodeCreationStrategy : IStateNodeCreationStrategy
    {
        public IStateNode BuildNewStateNode(IStateEssentialConfiguration configuration, IStateNode parent)
        {
            var key = configuration.StateNodeKey;
            var stateNode = new StateNode(new GenericContext(key, null, parent == null ? null : parent.MainContext));
            if (parent != null)
            {
                parent.ChildNodes.Add(key, stateNode);
            }
            return stateNode;
        }
    }
}

namespace Ace.Core.Lifetime
{
    /// <summary>
    /// Lifetime manager of a widget; src/ calls none of its members.
    /// </summary>
    public interface IWidgetLifetimeManager
    {
    }
}

namespace Ace.Core.Disposable
{
    /// <summary>
    /// Holder of disposables; src/ calls none of its members.
    /// </summary>
    public interface IDisposableContainer
    {
    }
}
