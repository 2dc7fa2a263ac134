/*
 * Blueprint carrying a widget's key, variant key and property dictionary, plus a settable callback
 * whose signature takes that same kind of dictionary.
 */
using Ace.Fabrication.Core;
using System.Collections.Generic;

namespace Ace.Widgets.Respin
{
    public interface IRespinWidgetBlueprint : IBlueprint
    {
        string Key { get; }
        string VariantKey { get; }
        Dictionary<string, object> Properties { get; }
        RespinWidgetPropertiesProcessingDelegate OnProcessProperties { get; set; }
    }
}
