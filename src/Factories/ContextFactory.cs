/*
 * Chooses the writable context a widget uses, based on its configured scope and its parent tree
 * node. Custom and widget-instance scopes look a context up by key in the proxy, creating and
 * registering one when the key is unknown. Page and global scopes come straight from the proxy,
 * and tree-node scope walks up the ancestors. Registering new contexts into the shared proxy means
 * later picks with the same key reuse them.
 */
using System.Collections.Generic;
using Ace.Core;
using Ace.Core.Context;
using Ace.Widgets.Configuration;
using Ace.Widgets.Tree;

namespace Ace.Widgets.Factories
{
    public class ContextFactory : IContextFactory
    {
        private readonly IContextsProxy contextProvider;

        public ContextFactory(IContextsProxy contextsProxy)
        {
            contextProvider = contextsProxy;
        }

        public IWritableContext Pick(IWidgetConfiguration configuration, IWidgetTreeNode parentNode)
        {
            // Computed for every scope but used only by the keyed and default cases; with no
            // parent or no state node it is the application context.
            var parentContext = GetStateNodeMainContext(parentNode);
            switch (configuration.ContextScope)
            {
                case ScopeEnum.CustomScope:
                case ScopeEnum.WidgetInstanceScope:
                    {
                        return PickByContextKey(configuration, parentContext);
                    }
                case ScopeEnum.PageScope:
                    {
                        return contextProvider.PageContextOrParent;
                    }
                case ScopeEnum.GlobalScope:
                    {
                        return contextProvider.ApplicationContext;
                    }
                case ScopeEnum.WidgetTreeNodeScope:
                    {
                        return PickFirstNonEmptyContextInParentHierarchy(parentNode);
                    }
                case ScopeEnum.ReadonlyScope:
                    {
                        return Ace.Core.Context.Context.Empty;
                    }
                default:
                    {
                        return parentContext;
                    }
            }
        }

        /// <summary>
        /// Returns the first ancestor context, starting at parentNode itself, that is not
        /// Context.Empty; a null parent or an all-empty chain yields the application context.
        /// </summary>
        private IWritableContext PickFirstNonEmptyContextInParentHierarchy(IWidgetTreeNode parentNode)
        {
            while (parentNode != null)
            {
                if (parentNode.Context != Ace.Core.Context.Context.Empty)
                {
                    return parentNode.Context;
                }
                parentNode = parentNode.ParentNode;
            }
            return contextProvider.ApplicationContext;
        }

        private IWritableContext GetStateNodeMainContext(IWidgetTreeNode parentNode)
        {
            if (parentNode == null || parentNode.StateNode == null)
            {
                return contextProvider.ApplicationContext;
            }

            return parentNode.StateNode.MainContext;
        }

        private IWritableContext PickByContextKey(IWidgetConfiguration configuration, IContext fallbackContext)
        {
            var contextKey = GetContextKey(configuration);

            // An already registered key returns the existing context as is, so the fallbackContext
            // passed on this call is ignored for it.
            return contextProvider.Contains(contextKey)
                ? contextProvider.GetContext(contextKey)
                : CreateNewWidgetContext(contextKey, fallbackContext);
        }

        private IWritableContext CreateNewWidgetContext(string contextKey, IContext fallbackContext)
        {
            // Starts with a null dictionary and the parent's main context as fallback, and is
            // registered before returning so the next pick with this key finds it.
            var context = new GenericContext(contextKey, (Dictionary<string, object>)null, fallbackContext);
            RegisterContext(context);
            return context;
        }

        private void RegisterContext(IWritableContext context)
        {
            contextProvider.RegisterContext(context);
        }

        /// <summary>
        /// For example, an empty ContextKey with WidgetId "w1" gives the key "w1".
        /// </summary>
        private static string GetContextKey(IWidgetConfiguration configuration)
        {
            if (!string.IsNullOrEmpty(configuration.ContextKey))
            {
                return configuration.ContextKey;
            }
            return configuration.WidgetId;
        }
    }
}
