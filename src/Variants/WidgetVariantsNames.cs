/*
 * Holds one internal constant name, with the type marked by script attributes.
 */
using System.Runtime.CompilerServices;

namespace Ace.Widgets.Variants
{
    [ScriptImport]
    [ScriptIgnore]
    static class WidgetVariantsNames
    {
        internal const string Name = "WidgetVariants";
    }
}
