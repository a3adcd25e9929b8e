/*
 * Keeps an observable list of calls in step with call events from the manager. Each event carries
 * a snapshot of call objects. The handler clears every entry's Updated flag, creates, updates or
 * removes entries from the snapshot, then removes any entry whose flag is still false. An entry
 * therefore survives only if this pass refreshed it. Conference calls map to one Conference per
 * call id, and other calls to one Conversation per pair of call id and connection id. After each
 * pass the current conversation is chosen by a state priority, and language changes make each
 * Conversation refresh its participant.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Telvirex.TWS.GenericClass;
using TWS_Constants;
using RalroNia.Tools;
using DaldaTor;
using TWS_Manager;

namespace RalroNia.TWS
{
    public class ConversationModel : ViewModelBase
    {

        #region Members

        /// <summary>
        /// Created lazily by the Conversations getter and set back to null when the last entry is
        /// removed, so reads through the property never see null.
        /// </summary>
        private ObservableCollection<IConversation> _conversations = null;
        private IConversation _currentConversation = null;

        private readonly CTwsManager _manager = null;

        #endregion

        #region Properties

        public ObservableCollection<IConversation> Conversations
        {
            get
            {
                if (_conversations == null)
                {
                    _conversations = new ObservableCollection<IConversation>();
                }
                return _conversations;
            }
            set
            {
                _conversations = value;
                RaisePropertyChanged("Conversations");
            }
        }

        public IConversation CurrentConversation
        {
            get 
            {
                // Falls back to the first entry when none is chosen; with an empty list the result
                // stays null.
                if (_currentConversation == null && Conversations.Count > 0)
                {
                    _currentConversation = Conversations.FirstOrDefault();
                }
                return _currentConversation; 
            }
            set 
            { 
                _currentConversation = value;
                RaisePropertyChanged("CurrentConversation");
            }
        }

        #endregion


        public ConversationModel(CTwsManager manager)
        {
            _manager = manager;
            _manager.OnCallEvent += manager_OnCallEvent;

            LangHelper.OnChangedLanguage += LangHelper_OnChangedLanguage;
        }

        private void LangHelper_OnChangedLanguage(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            Conversations.ForEach(u =>
                {
                    // Only plain Conversation entries are refreshed; Conference entries are
                    // skipped.
                    if (u is Conversation)
                        ((Conversation)u).UpdateParticipant();
                });
        }

        private void manager_OnCallEvent(CUserInformation userInfo, CGenericCCo[] genericCCos)
        {
            // Marks every entry as stale; the sweep after the loop removes those that remain
            // stale.
            Conversations.ForEach(u =>
                    u.Updated = false
                );

            foreach (var cco in genericCCos)
            {

                // One Conference entry per conference call id, looked up without regard to
                // connection id.
                if (cco.m_ccoType == ECCoType.conference)
                {
                    IConversation conversation = Conversations.FirstOrDefault(u => u.CcoId == cco.m_ccoId);

                    if (cco.m_ccoState == EStateCCO.Clear)
                    {
                        // Decided by the first connection's reason alone. On a split, the
                        // conference entry is removed; remove ignores null. Otherwise the
                        // per-connection entries sharing this call id are removed one by one, and
                        // the conference entry, not updated in this pass, is left for the final
                        // sweep.
                        if (cco.m_Connections[0].m_currentReason == EStateReason.ConfSplit)
                        {
                            remove(conversation);
                        }
                        else
                        {
                            foreach (var connection in cco.m_Connections)
                            {
                                IConversation convToRemove = Conversations.FirstOrDefault(u => u.CcoId == cco.m_ccoId && u.GenericConnection.m_connectionId == connection.m_connectionId);

                                remove(convToRemove);
                            }

                        }
                    }
                    else
                    {

                        // A conference that is not cleared gets an entry the first time it appears
                        // and is then refreshed with the whole call object.
                        if (conversation == null)
                        {
                            conversation = new Conference(cco.m_ccoId, _manager);
                            Conversations.Add(conversation, true);
                        }
                        conversation.Update(cco);
                    }
                }
                else
                {
                    foreach (var connection in cco.m_Connections)
                    {
                        IConversation conversation = Conversations.FirstOrDefault(u => u.CcoId == cco.m_ccoId && u.GenericConnection.m_connectionId == connection.m_connectionId);

                        // A cleared connection never creates an entry. If one already exists it is
                        // removed below; otherwise the connection is ignored.
                        if (conversation == null && connection.m_currentState != EConnectionState.cleared)
                        {
                            conversation = new Conversation(cco.m_ccoId, connection.m_connectionId, _manager);
                            Conversations.Add(conversation, true);
                        }

                        if (conversation != null)
                        {
                            if (connection.m_currentState == EConnectionState.cleared)
                            {
                                remove(conversation);
                            }
                            else
                            {
                                conversation.Update(connection);
                            }
                        }
                    }
                }
            }

            // Removes every entry that this snapshot did not refresh.
            Conversations.ForEach(u =>
                {
                    if (!u.Updated)
                    {
                        remove(u);
                    }
                });

            if (Conversations.Count > 0)
            {
                // Sorts by lowest priority weight first and breaks ties by highest connection id.
                // Example: entries established with ids 3 and 7 and held with id 5 give the
                // established entry with id 7; a delivered entry would beat all three.
                CurrentConversation = Conversations.OrderBy(u => u.GenericConnection.m_currentState, new CompareCurrentState()).ThenByDescending(u => u.GenericConnection.m_connectionId).FirstOrDefault();
            }
        }

        /// <summary>
        /// Takes the entry out of the list and disposes it. Null is ignored, so callers can pass
        /// lookups that found nothing.
        /// </summary>
        private void remove(IConversation conversation)
        {
            if (conversation == null)
                return;

            Conversations.Remove(conversation, true);

            conversation.Dispose();
            conversation = null;
            if (Conversations != null && Conversations.Count <= 0)
            {
                // Setting null raises Conversations changed; the next read creates a fresh empty
                // list. The removed conversation is no longer the current one.
                Conversations = null;
                CurrentConversation = null;
            }
        }



        /// <summary>
        /// Orders connection states by fixed weights, lowest first, so delivered, established, held
        /// and cleared come ahead of all other listed states.
        /// </summary>
        private class CompareCurrentState : IComparer<EConnectionState>
        {

            private Dictionary<EConnectionState, int> priority;

            public CompareCurrentState()
            {
                priority = new Dictionary<EConnectionState, int>();
                priority.Add(EConnectionState.delivered, 0);
                priority.Add(EConnectionState.established, 10);
                priority.Add(EConnectionState.held, 20);
                priority.Add(EConnectionState.cleared, 30);
                priority.Add(EConnectionState.conferenced, 100);
                priority.Add(EConnectionState.disconnected, 110);
                priority.Add(EConnectionState.all, 200);
                priority.Add(EConnectionState.blocked, 210);
                priority.Add(EConnectionState.diverted, 220);
                priority.Add(EConnectionState.failed, 230);
                priority.Add(EConnectionState.idle, 240);
                priority.Add(EConnectionState.initiated, 250);
                priority.Add(EConnectionState.notified, 260);
                priority.Add(EConnectionState.originated, 270);
                priority.Add(EConnectionState.predelivered, 280);
                priority.Add(EConnectionState.queued, 290);
                priority.Add(EConnectionState.retrieved, 300);
                priority.Add(EConnectionState.transfered, 310);
            }


            public int Compare(EConnectionState x, EConnectionState y)
            {
                try
                {
                    // A state without a weight makes the lookup throw. The error is logged and the
                    // pair compares as equal, so sorting goes on.
                    if (priority[x] == priority[y])
                        return 0;
                    if (priority[x] < priority[y])
                        return -1;
                    return 1;
                }
                catch(Exception ex)
                {
                    CLogger.Error(ex);

                    return 0;
                }
            }
        }

    }
}
