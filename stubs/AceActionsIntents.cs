// Stand-in for the outside library Ace.ActionsIntents: the type src/ names; it calls none of its members.
namespace Ace.ActionsIntents.Intents
{
    /// <summary>
    /// An intent dispatched by a widget.
    /// </summary>
    public class IntentModel
    {
    }
}
