/*
 * Declares one method that accepts an intent model for dispatch.
 */
using Ace.ActionsIntents.Intents;

namespace Ace.Widgets.Respin
{
    public interface IRespinIntentBridgeFacade
    {
        void DispatchIntent(IntentModel intent);
    }
}
