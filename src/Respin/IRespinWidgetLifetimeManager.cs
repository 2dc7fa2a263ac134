/*
 * Adds a props update, taking a property dictionary and a keepUnnamedProps flag, to the general
 * widget lifetime contract.
 */
using Ace.Core.Lifetime;
using System.Collections.Generic;

namespace Ace.Widgets.Respin
{
    public interface IRespinWidgetLifetimeManager :
        IWidgetLifetimeManager
    {
        void UpdateProps(Dictionary<string, object> props, bool keepUnnamedProps);
    }
}
