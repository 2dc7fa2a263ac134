/*
 * Exposes a collection of widget containers for startup registration.
 */
using Ace.Widgets.Container;
using System.Collections.Generic;

namespace Ace.Widgets.Startup
{
    public interface IWidgetContainerProvider
    {
        ICollection<IWidgetContainer> Containers { get; }
    }
}
