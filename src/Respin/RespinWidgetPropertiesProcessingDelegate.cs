/*
 * Callback signature that takes a property dictionary and returns nothing.
 */
using System.Collections.Generic;

namespace Ace.Widgets.Respin
{
    public delegate void RespinWidgetPropertiesProcessingDelegate(
        Dictionary<string, object> properties);
}
