/*
 * Minimal snapshot contract whose only member is a parameterless Reset.
 */
namespace Ace.Widgets.State
{
    public interface IWidgetStateSnapshot
    {
        void Reset();
    }
}
