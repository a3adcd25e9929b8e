/*
 * Holds the fixed texts written to the engine's log, some with numbered placeholders for the
 * values formatted into them.
 */
namespace RalroNia
{
    /// <summary>
    /// Texts of the engine's log.
    /// </summary>
    public static class CStringRessources
    {
        /// <summary>
        /// {0} takes the server and {1} the user, so callers pass the values in that order.
        /// </summary>
        public const string INF_STRING_STARTING_SERVICE = "Add-on engine, server {0}, user {1}";
        /// <summary>
        /// Ends in a space, since the thread is appended after it.
        /// </summary>
        public const string INF_STRING_ATTENTE = "Waiting for the chat client, thread ";
        public const string INF_STRING_MOUSELEAVE = "Pointer left the contact";
        public const string INF_STRING_CLICK = "Pointer on a contact: opening the card";
        public const string INF_STRING_ONCLICK = "Click on a contact: opening the card";
        public const string INF_STRING_LAUNCHLITE = "Chat client signed in: watching its window";
        public const string INF_STRING_ALLEVENT = "TWS event: {0}";
        public const string DBG_STRING_CLIENTSTATECHANGE = "Chat client change: {0}";
        public const string DBG_STRING_CALLEVENT = "Call event with {0} call(s)";
        public const string ERR_STRING_EXCEPTION = "Error in <b>";
    }
}
