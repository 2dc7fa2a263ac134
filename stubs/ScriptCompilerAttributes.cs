// Stand-in for the C#-to-script compiler's marker attributes: they only mark a type for the
// compiler and do nothing when the library runs on .NET.
namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Marks a type as already present in script, so the compiler emits no code for it.
    /// </summary>
    public sealed class ScriptImportAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a type the compiler leaves out of the script.
    /// </summary>
    public sealed class ScriptIgnoreAttribute : Attribute
    {
    }
}
