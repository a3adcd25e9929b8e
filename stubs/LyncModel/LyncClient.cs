// Stand-in for the chat client's SDK (Microsoft.Lync.Model). The client is a host program and is not rebuilt: this
// gives the one client of the process, signed in, whose own contact keeps what is published for it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Microsoft.Lync.Model.Conversation;
using Microsoft.Lync.Model.Extensibility;
using Microsoft.Lync.Model.Group;

namespace Microsoft.Lync.Model
{
    /// <summary>
    /// A single process-wide client, always signed in, whose operations finish at once on the
    /// calling thread; publishing writes straight onto the user's own contact and raises its change
    /// event, and search looks only through the local contact list and the contacts looked up so
    /// far.
    /// </summary>
    public enum ClientState { Invalid, Initializing, SignedOut, SigningIn, SignedIn, SigningOut, ShuttingDown }

    public enum ContactAvailability { Invalid, None, Free, FreeIdle, Busy, BusyIdle, DoNotDisturb, TemporarilyAway, Away, Offline }

    public enum ContactInformationType { DisplayName, Availability, ActivityId, CustomActivity, PersonalNote, Photo, ContactEndpoints }

    public enum PublishableContactInformationType { Availability, PersonalNote }

    public enum UnifiedCommunicationType { Invalid, None, Enabled }

    public enum ContactEndpointType { WorkPhone, MobilePhone, HomePhone, OtherPhone }

    public enum SearchProviders { Default }

    public enum SearchFields { DisplayName }

    public enum SearchOptions { IncludeContactsWithoutSipOrTelUri }

    public class LyncClientException : Exception
    {
        public LyncClientException(string message) : base(message) { }
    }

    public class ClientNotFoundException : LyncClientException
    {
        public ClientNotFoundException(string message) : base(message) { }
    }

    public class NotStartedByUserException : LyncClientException
    {
        public NotStartedByUserException(string message) : base(message) { }
    }

    public class ClientStateChangedEventArgs : EventArgs
    {
        public ClientState OldState { get; internal set; }
        public ClientState NewState { get; internal set; }
    }

    public class ContactInformationChangedEventArgs : EventArgs
    {
        public IEnumerable<ContactInformationType> ChangedContactInformation { get; internal set; }
    }

    public class ContactSettingChangedEventArgs : EventArgs { }

    public class ContactEndpoint
    {
        public ContactEndpointType Type { get; set; }
        public string DisplayName { get; set; }
    }

    public class LyncClient
    {
        private static readonly LyncClient _client = new LyncClient();
        private static readonly Automation _automation = new Automation();

        private LyncClient()
        {
            State = ClientState.SignedIn;
            ContactManager = new ContactManager();
            ConversationManager = new ConversationManager();
            Self = new Self(new Contact("sip:me", "Me", ContactAvailability.Free));
        }

        public event EventHandler<ClientStateChangedEventArgs> StateChanged;
        public event EventHandler ClientDisconnected;

        /// <summary>
        /// Fixed at SignedIn in this stub, so StateChanged and ClientDisconnected are never raised,
        /// unlike the Lync SDK, where they follow the running client.
        /// </summary>
        public ClientState State { get; private set; }
        public Self Self { get; private set; }
        public ContactManager ContactManager { get; private set; }
        public ConversationManager ConversationManager { get; private set; }

        /// <summary>
        /// Always returns the one instance and ignores sideBySide, unlike the Lync SDK, which
        /// throws ClientNotFoundException when no client is running.
        /// </summary>
        public static LyncClient GetClient(bool sideBySide = false)
        {
            return _client;
        }

        public static Automation GetAutomation()
        {
            return _automation;
        }
    }

    /// <summary>The signed-in user; what is published lands on its contact.</summary>
    public class Self
    {
        internal Self(Contact contact)
        {
            Contact = contact;
        }

        public Contact Contact { get; private set; }

        /// <summary>
        /// Completes before returning and invokes the callback on the calling thread, unlike the
        /// SDK, which publishes to the server asynchronously; every key other than Availability is
        /// stored as PersonalNote.
        /// </summary>
        public IAsyncResult BeginPublishContactInformation(IDictionary<PublishableContactInformationType, object> values, AsyncCallback callback, object state)
        {
            Contact.Publish(values.ToDictionary(v => v.Key == PublishableContactInformationType.Availability ? ContactInformationType.Availability : ContactInformationType.PersonalNote, v => v.Value));
            return LyncAsyncResult.Complete(null, callback, state);
        }

        public void EndPublishContactInformation(IAsyncResult result)
        {
        }
    }

    public class Contact
    {
        private readonly Dictionary<ContactInformationType, object> _information = new Dictionary<ContactInformationType, object>();

        internal Contact(string uri, string displayName, ContactAvailability availability)
        {
            Uri = uri;
            UnifiedCommunicationType = UnifiedCommunicationType.Enabled;
            _information[ContactInformationType.DisplayName] = displayName;
            _information[ContactInformationType.Availability] = availability;
            _information[ContactInformationType.PersonalNote] = string.Empty;
            _information[ContactInformationType.ActivityId] = string.Empty;
        }

        public event EventHandler<ContactInformationChangedEventArgs> ContactInformationChanged;
        public event EventHandler<ContactSettingChangedEventArgs> SettingChanged;

        public string Uri { get; private set; }
        public UnifiedCommunicationType UnifiedCommunicationType { get; private set; }

        public object GetContactInformation(ContactInformationType type)
        {
            object value;
            lock (_information)
                return _information.TryGetValue(type, out value) ? value : null;
        }

        internal void Publish(IDictionary<ContactInformationType, object> values)
        {
            lock (_information)
            {
                foreach (var value in values)
                    _information[value.Key] = value.Value;
            }
            ContactInformationChanged?.Invoke(this, new ContactInformationChangedEventArgs { ChangedContactInformation = values.Keys.ToList() });
        }
    }

    public class SearchResults
    {
        public IList<Contact> Contacts { get; internal set; }
    }

    public class ContactManager
    {
        private readonly List<Contact> _known = new List<Contact>();

        public event EventHandler<GroupCollectionChangedEventArgs> GroupAdded;
        public event EventHandler<GroupCollectionChangedEventArgs> GroupRemoved;

        public IList<Group.Group> Groups { get; } = new List<Group.Group> { new Group.Group("Contacts") };

        /// <summary>The contact for that uri, made the first time it is asked for.</summary>
        public Contact GetContactByUri(string uri)
        {
            lock (_known)
            {
                Contact contact = _known.FirstOrDefault(c => string.Equals(c.Uri, uri, StringComparison.OrdinalIgnoreCase));
                if (contact == null)
                {
                    string name = uri.StartsWith("sip:", StringComparison.OrdinalIgnoreCase) ? uri.Substring(4) : uri;
                    contact = new Contact(uri, name, ContactAvailability.None);
                    _known.Add(contact);
                }
                return contact;
            }
        }

        /// <summary>Searches the contact list and the contacts met so far by display name.</summary>
        public IAsyncResult BeginSearch(string searchString, SearchProviders providers, SearchFields fields, SearchOptions options, uint maxResults, AsyncCallback callback, object state)
        {
            List<Contact> found;
            lock (_known)
            {
                // Filters local contacts synchronously by display name, unlike the SDK, which runs
                // the search against the server asynchronously.
                found = Groups.SelectMany(g => g).Concat(_known).Distinct()
                    .Where(c => ((string)c.GetContactInformation(ContactInformationType.DisplayName)).IndexOf(searchString, StringComparison.OrdinalIgnoreCase) >= 0)
                    .Take((int)maxResults).ToList();
            }
            return LyncAsyncResult.Complete(new SearchResults { Contacts = found }, callback, state);
        }

        public SearchResults EndSearch(IAsyncResult result)
        {
            return (SearchResults)((LyncAsyncResult)result).Value;
        }
    }

    /// <summary>The operations here complete at once; this carries their result.</summary>
    internal class LyncAsyncResult : IAsyncResult
    {
        public object Value { get; private set; }
        public object AsyncState { get; private set; }
        public WaitHandle AsyncWaitHandle { get; } = new ManualResetEvent(true);
        public bool CompletedSynchronously { get { return true; } }
        public bool IsCompleted { get { return true; } }

        public static IAsyncResult Complete(object value, AsyncCallback callback, object state)
        {
            var result = new LyncAsyncResult { Value = value, AsyncState = state };
            callback?.Invoke(result);
            return result;
        }
    }
}

namespace Microsoft.Lync.Model.Group
{
    public class Group : List<Contact>
    {
        public Group(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class GroupCollectionChangedEventArgs : EventArgs { }
}

namespace Microsoft.Lync.Model.Conversation
{
    public class Participant
    {
        public Contact Contact { get; internal set; }
    }

    public class ParticipantCollectionChangedEventArgs : EventArgs
    {
        public Participant Participant { get; internal set; }
    }

    public class Conversation
    {
        public event EventHandler<ParticipantCollectionChangedEventArgs> ParticipantAdded;

        public IList<Participant> Participants { get; } = new List<Participant>();

        internal void AddParticipant(Participant participant)
        {
            Participants.Add(participant);
            ParticipantAdded?.Invoke(this, new ParticipantCollectionChangedEventArgs { Participant = participant });
        }
    }

    public class ConversationManagerEventArgs : EventArgs
    {
        public Conversation Conversation { get; internal set; }
    }

    public class ConversationManager
    {
        public event EventHandler<ConversationManagerEventArgs> ConversationAdded;

        public IList<Conversation> Conversations { get; } = new List<Conversation>();

        /// <summary>Starts a conversation with that contact, who joins it once it is added, as in the client.</summary>
        public Conversation AddConversation(Contact participant)
        {
            var conversation = new Conversation();
            Conversations.Add(conversation);
            ConversationAdded?.Invoke(this, new ConversationManagerEventArgs { Conversation = conversation });
            conversation.AddParticipant(new Participant { Contact = participant });
            return conversation;
        }
    }
}

namespace Microsoft.Lync.Model.Extensibility
{
    /// <summary>The window of a conversation, which can be docked into another window.</summary>
    public class ConversationWindow
    {
        public event EventHandler NeedsSizeChange;

        /// <summary>
        /// Fixed sizes in this stub, and Dock only records the handle without reparenting any
        /// window, so NeedsSizeChange is never raised, unlike the SDK.
        /// </summary>
        public double Width { get; } = 350;
        public double Height { get; } = 400;
        public IntPtr Parent { get; private set; }

        public void Dock(IntPtr parent)
        {
            Parent = parent;
        }

        public void Undock()
        {
            Parent = IntPtr.Zero;
        }
    }

    public class Automation
    {
        private readonly Dictionary<Conversation.Conversation, ConversationWindow> _windows = new Dictionary<Conversation.Conversation, ConversationWindow>();

        public ConversationWindow GetConversationWindow(Conversation.Conversation conversation)
        {
            lock (_windows)
            {
                ConversationWindow window;
                if (!_windows.TryGetValue(conversation, out window))
                    _windows[conversation] = window = new ConversationWindow();
                return window;
            }
        }
    }
}
