// Stand-in for the outside library Ace.Fabrication.Core: the type src/ names; it calls none of its members.
namespace Ace.Fabrication.Core
{
    /// <summary>
    /// Blueprint that something is built from.
    /// </summary>
    public interface IBlueprint
    {
    }
}
