using System;
using System.Linq;
using System.Windows;
using Microsoft.Lync.Model;
using Microsoft.Lync.Model.Conversation;
using Microsoft.Lync.Model.Extensibility;

namespace RalroNia.Tools.LyncConversation
{
    /// <summary>
    /// Follows the chat conversation with one contact, the one already open or the next one started, and docks its
    /// window into a parent window.
    /// </summary>
    public class DockingConversationViewModel
    {
        private string _username;
        private ConversationManager _conversationManager;
        private ConversationWindow _window;

        public event EventHandler ConversationAddedEvent;
        public event EventHandler ConversationWindowNeedsSizeChangedEvent;

        /// <summary>
        /// The size of the conversation window, which the panel takes as its smallest; empty until there is one.
        /// </summary>
        public Size MinSize
        {
            get { return _window == null ? new Size(0, 0) : new Size(_window.Width, _window.Height); }
        }

        public void Init(string username)
        {
            _username = username;
            _conversationManager = LyncClient.GetClient(false).ConversationManager;
            _conversationManager.ConversationAdded += conversationAdded;
            Conversation existing = _conversationManager.Conversations.FirstOrDefault(isWithContact);
            if (existing != null)
                attach(existing);
        }

        public void Unregister()
        {
            if (_conversationManager != null)
                _conversationManager.ConversationAdded -= conversationAdded;
            if (_window != null)
            {
                _window.NeedsSizeChange -= windowNeedsSizeChange;
                _window.Undock();
                _window = null;
            }
        }

        public void RedockConversation(IntPtr handle)
        {
            if (_window != null)
                _window.Dock(handle);
        }

        private bool isWithContact(Conversation conversation)
        {
            // The client's contact uris carry the sip: scheme; the username is the bare e-mail address.
            return conversation.Participants.Any(p => string.Equals(p.Contact.Uri, "sip:" + _username, StringComparison.OrdinalIgnoreCase));
        }

        private void conversationAdded(object sender, ConversationManagerEventArgs e)
        {
            if (isWithContact(e.Conversation))
                attach(e.Conversation);
            else
                e.Conversation.ParticipantAdded += participantAdded;
        }

        /// <summary>
        /// The contact of a new conversation joins it after it is added: attach once it is there.
        /// </summary>
        private void participantAdded(object sender, ParticipantCollectionChangedEventArgs e)
        {
            Conversation conversation = (Conversation)sender;
            if (isWithContact(conversation))
            {
                conversation.ParticipantAdded -= participantAdded;
                attach(conversation);
            }
        }

        private void attach(Conversation conversation)
        {
            _window = LyncClient.GetAutomation().GetConversationWindow(conversation);
            _window.NeedsSizeChange += windowNeedsSizeChange;
            ConversationAddedEvent?.Invoke(this, EventArgs.Empty);
        }

        private void windowNeedsSizeChange(object sender, EventArgs e)
        {
            ConversationWindowNeedsSizeChangedEvent?.Invoke(this, EventArgs.Empty);
        }
    }
}
