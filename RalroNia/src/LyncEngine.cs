/*
 * Keeps one shared connection to the running Lync client. Instance gives out one engine, Init
 * attaches it to the client and subscribes to state and disconnect events, and Disconnect undoes
 * all of that and empties the contact cache. Every client state change runs updateStatus, which
 * raises LyncClientStateChanged. While signed in, it also reads the user's availability, raises
 * LyncClientAvailabilityChanged and watches the user's own contact for later availability changes.
 * PublishInCall saves the current presence and publishes Busy with a fixed note, and PublishIdle
 * later restores it. GetSelectedContact looks names up in a contact cache that group and contact
 * events rebuild, and falls back to a directory search.
 */
using Microsoft.Lync.Model;
using Microsoft.Lync.Model.Group;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using DaldaTor;
using RalroNia.Languages;

namespace RalroNia
{
	/// <summary>
	/// The constructor is private and Instance is the only code here that calls it, so the static
	/// flag and the three static locks all belong to that single engine.
	/// </summary>
	public class LyncEngine
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private LyncEngine()
		{
		}

		/// <summary>
		/// True only after an Init obtained a non-null client, and false again after Disconnect.
		/// </summary>
		public static bool IsInitiated
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return LyncEngine._isInitiated;
			}
		}

		/// <summary>
		/// Raised by updateStatus with the client's current state. Disconnect sets it to null, so
		/// subscribers must attach again after a new Init.
		/// </summary>
		public event Action<ClientState> LyncClientStateChanged;

		/// <summary>
		/// Raised by onAvailabilityChange, carrying None when the availability read failed.
		/// </summary>
		public event Action<ContactAvailability> LyncClientAvailabilityChanged;

		/// <summary>
		/// Set only by Init's catch blocks, and it keeps its value after a later successful Init.
		/// </summary>
		public string CurrentMessageError
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._currentMessageError;
			}
		}

		/// <summary>
		/// Takes _locker on every read, so two threads calling at once still receive the same
		/// engine.
		/// </summary>
		public static LyncEngine Instance
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				LyncEngine result;
				lock (LyncEngine._locker)
				{
					if (LyncEngine._instance == null)
					{
						LyncEngine._instance = new LyncEngine();
					}
					result = LyncEngine._instance;
				}
				return result;
			}
		}

		/// <summary>
		/// Returns whether the engine is attached, and false if anything escapes the inner
		/// handling. While the flag is true, further calls skip the whole body and return true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Init()
		{
			bool result;
			try
			{
				lock (LyncEngine._lockerInit)
				{
					if (!LyncEngine._isInitiated)
					{
						CLogger.Info("LyncEngine.Init");
						try
						{
							// The flag is set only if this call returns without throwing.
							this._lyncClient = LyncClient.GetClient(false);
							LyncEngine._isInitiated = true;
						}
						catch (ClientNotFoundException ex)
						{
							this._currentMessageError = ex.Message;
							CLogger.Error(ex);
							LyncEngine._isInitiated = false;
						}
						catch (NotStartedByUserException ex)
						{
							this._currentMessageError = ex.Message;
							CLogger.Error(ex);
							LyncEngine._isInitiated = false;
						}
						catch (LyncClientException ex)
						{
							this._currentMessageError = ex.Message;
							CLogger.Error(ex);
							LyncEngine._isInitiated = false;
						}
						catch (SystemException ex)
						{
							if (this.IsLyncException(ex))
							{
								this._currentMessageError = ex.Message;
							}
							CLogger.Error(ex);
							LyncEngine._isInitiated = false;
						}
						catch (Exception ex)
						{
							CLogger.Error(ex);
							LyncEngine._isInitiated = false;
						}
						// Handles a null client as well as the failures above; in either case the
						// flag ends up false.
						if (this._lyncClient != null)
						{
							this._lyncClient.StateChanged += this.client_StateChanged;
							this._lyncClient.ClientDisconnected += this.lyncClient_ClientDisconnected;
							if (this._lyncClient.State == ClientState.SignedIn)
							{
								List<object> contactInformation = (List<object>)this._lyncClient.Self.Contact.GetContactInformation(ContactInformationType.CustomActivity);
							}
							// Runs at once so subscribers that attached before Init get the
							// current state without waiting for the next change.
							this.updateStatus();
							CLogger.Info("LyncEngine.Init end");
						}
						else
						{
							CLogger.Info("LyncClient null");
							LyncEngine._isInitiated = false;
						}
					}
					result = LyncEngine._isInitiated;
				}
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Runs under the same lock as Init so the two never interleave. Any exception is logged
		/// and not rethrown.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Disconnect()
		{
			lock (LyncEngine._lockerInit)
			{
				try
				{
					if (this._lyncClient != null && this._lyncClient.Self.Contact != null)
					{
						this._lyncClient.Self.Contact.ContactInformationChanged -= this.selfContact_ContactInformationChanged;
					}
					// Dropping the subscribers here means no listener hears from this engine until
					// new handlers are attached.
					this.LyncClientStateChanged = null;
					this.LyncClientAvailabilityChanged = null;
					// Must run before the client field is cleared, because clearContacts needs the
					// client to detach its group handlers.
					this.clearContacts();
					if (this._lyncClient != null)
					{
						this._lyncClient.StateChanged -= this.client_StateChanged;
						this._lyncClient.ClientDisconnected -= this.lyncClient_ClientDisconnected;
						this._lyncClient = null;
					}
					LyncEngine._isInitiated = false;
				}
				catch (Exception ex)
				{
					CLogger.Error(ex);
				}
			}
		}

		/// <summary>
		/// Treated like a state change: the state is read again and listeners are notified.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void lyncClient_ClientDisconnected(object sender, EventArgs e)
		{
			this.updateStatus();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void client_StateChanged(object sender, ClientStateChangedEventArgs e)
		{
			CLogger.Info("client_StateChanged : newState : {0}, oldState : {1}", e.NewState, e.OldState);
			this.updateStatus();
		}

		/// <summary>
		/// Removing the self-contact handler before adding it again means repeated calls leave
		/// exactly one subscription. The state event is raised for every state, not only signed in.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void updateStatus()
		{
			if (this._lyncClient != null)
			{
				if (this._lyncClient.State == ClientState.SignedIn)
				{
					CLogger.Info("State signed");
					this.onAvailabilityChange();
					this._lyncClient.Self.Contact.ContactInformationChanged -= this.selfContact_ContactInformationChanged;
					this._lyncClient.Self.Contact.ContactInformationChanged += this.selfContact_ContactInformationChanged;
				}
				if (this.LyncClientStateChanged != null)
				{
					this.LyncClientStateChanged(this._lyncClient.State);
				}
			}
		}

		/// <summary>
		/// Acts only on availability changes, and only while the client is still signed in.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void selfContact_ContactInformationChanged(object sender, ContactInformationChangedEventArgs e)
		{
			CLogger.Info("contact changed");
			if (this._lyncClient != null && this._lyncClient.State == ClientState.SignedIn)
			{
				e.ChangedContactInformation.Contains(ContactInformationType.DisplayName);
				if (e.ChangedContactInformation.Contains(ContactInformationType.Availability))
				{
					this.onAvailabilityChange();
				}
				e.ChangedContactInformation.Contains(ContactInformationType.PersonalNote);
				e.ChangedContactInformation.Contains(ContactInformationType.Photo);
			}
		}

		/// <summary>
		/// If reading the availability fails, the error is logged and None is announced, so
		/// listeners are still called.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void onAvailabilityChange()
		{
			CLogger.Info("start LyncEngine.onAvailabilityChange");
			ContactAvailability contactAvailability = ContactAvailability.None;
			try
			{
				contactAvailability = (ContactAvailability)this._lyncClient.Self.Contact.GetContactInformation(ContactInformationType.Availability);
			}
			catch (LyncClientException ex)
			{
				CLogger.Error(ex);
			}
			catch (SystemException ex)
			{
				CLogger.Error(ex);
			}
			CLogger.Info("Availability : {0}", contactAvailability);
			if (this.LyncClientAvailabilityChanged != null)
			{
				this.LyncClientAvailabilityChanged(contactAvailability);
			}
		}

		/// <summary>
		/// Same read as onAvailabilityChange but without raising the event, returning None when the
		/// read throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ContactAvailability getState()
		{
			CLogger.Info();
			ContactAvailability contactAvailability = ContactAvailability.None;
			try
			{
				contactAvailability = (ContactAvailability)this._lyncClient.Self.Contact.GetContactInformation(ContactInformationType.Availability);
			}
			catch (LyncClientException ex)
			{
				CLogger.Error(ex);
			}
			catch (SystemException ex)
			{
				CLogger.Error(ex);
			}
			return contactAvailability;
		}

		/// <summary>
		/// The empty-string default is returned only when the read throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string getActivity()
		{
			CLogger.Info();
			string result = string.Empty;
			try
			{
				result = (string)this._lyncClient.Self.Contact.GetContactInformation(ContactInformationType.ActivityId);
			}
			catch (LyncClientException ex)
			{
				CLogger.Error(ex);
			}
			catch (SystemException ex)
			{
				CLogger.Error(ex);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string getNote()
		{
			CLogger.Info("LyncEngine.getNote");
			string result = string.Empty;
			try
			{
				result = (string)this._lyncClient.Self.Contact.GetContactInformation(ContactInformationType.PersonalNote);
			}
			catch (LyncClientException ex)
			{
				CLogger.Error(ex);
			}
			catch (SystemException ex)
			{
				CLogger.Error(ex);
			}
			return result;
		}

		/// <summary>
		/// Starts an asynchronous publish and returns at once, and publishData completes it. Only
		/// COM and argument errors raised while starting are caught here; any other exception
		/// reaches the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void sendPublishRequest(Dictionary<PublishableContactInformationType, object> publishData, string PublishId)
		{
			try
			{
				this._lyncClient.Self.BeginPublishContactInformation(publishData, this.publishData, null);
			}
			catch (COMException ex)
			{
				CLogger.Error(ex);
			}
			catch (ArgumentException ex)
			{
				CLogger.Error(ex);
			}
		}

		/// <summary>
		/// Sends the note and availability in one request, so both change together.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void PublishPersonalNoteAndFreeAvailability(ContactAvailability state, string newNote)
		{
			Dictionary<PublishableContactInformationType, object> dictionary = new Dictionary<PublishableContactInformationType, object>();
			dictionary.Add(PublishableContactInformationType.PersonalNote, newNote);
			dictionary.Add(PublishableContactInformationType.Availability, state);
			this.sendPublishRequest(dictionary, "FreeAvailablity");
		}

		/// <summary>
		/// Saves the current availability, activity and note for PublishIdle. Busy with the
		/// localized in-call note is published only from Free, FreeIdle, Busy or BusyIdle; any
		/// other state is saved but left as it is.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void PublishInCall()
		{
			// Does nothing while no client is connected.
			if (this._lyncClient != null && this._lyncClient.State == ClientState.SignedIn)
			{
				this._previousAvailability = this.getState();
				this._previousActivity = this.getActivity();
				this._previousNote = this.getNote();
				switch (this._previousAvailability)
				{
				case ContactAvailability.Free:
				case ContactAvailability.FreeIdle:
				case ContactAvailability.Busy:
				case ContactAvailability.BusyIdle:
					// Example: a user who is Free with note "lunch" ends with saved values Free
					// and "lunch" and published values Busy and the in-call note.
					this.PublishPersonalNoteAndFreeAvailability(ContactAvailability.Busy, Language.Lync_Statut_Note);
					break;
				}
			}
		}

		/// <summary>
		/// Relies on PublishInCall having run first; otherwise the saved availability and note
		/// still hold their field defaults. It acts only while the current availability is Busy.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void PublishIdle()
		{
			if (this._lyncClient != null && this._lyncClient.State == ClientState.SignedIn)
			{
				ContactAvailability contactAvailability = this.getState();
				string note = this.getNote();
				if (contactAvailability == ContactAvailability.Busy)
				{
					// If the note is still the in-call note, both saved values are restored.
					// Otherwise the user changed the note in the meantime, so only the
					// availability is restored and the new note is kept.
					if (note == Language.Lync_Statut_Note)
					{
						this.PublishPersonalNoteAndFreeAvailability(this._previousAvailability, this._previousNote);
						return;
					}
					this.PublishPersonalNoteAndFreeAvailability(this._previousAvailability, note);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void PublishDefaultAvailability()
		{
			// Publishes the availability alone and sends no note.
			Dictionary<PublishableContactInformationType, object> dictionary = new Dictionary<PublishableContactInformationType, object>();
			dictionary.Add(PublishableContactInformationType.Availability, ContactAvailability.None);
			this.sendPublishRequest(dictionary, "FreeAvailablity");
		}

		/// <summary>
		/// The first call builds the cache and subscribes to group changes. Cache keys have their
		/// spaces removed, so "AnnLee" can hit directly, while "Ann Lee" always goes on to the
		/// directory search.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Contact GetSelectedContact(string searchValue)
		{
			if (this._allContacts == null)
			{
				this.contactsInit();
			}
			return this.searchContacts(searchValue);
		}

		/// <summary>
		/// Chooses which SystemExceptions from GetClient count as client errors whose message Init
		/// exposes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool IsLyncException(SystemException ex)
		{
			return ex is NotImplementedException || ex is ArgumentException || ex is NullReferenceException || ex is NotSupportedException || ex is ArgumentOutOfRangeException || ex is IndexOutOfRangeException || ex is InvalidOperationException || ex is TypeLoadException || ex is TypeInitializationException || ex is InvalidComObjectException || ex is InvalidCastException;
		}

		/// <summary>
		/// Needs an attached client. Each group addition or removal afterwards rebuilds the whole
		/// cache.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void contactsInit()
		{
			this._lyncClient.ContactManager.GroupAdded += this.contactManager_GroupAdded;
			this._lyncClient.ContactManager.GroupRemoved += this.contactManager_GroupRemoved;
			this.fillContacts();
		}

		/// <summary>
		/// Setting the cache to null rather than emptying it makes the next GetSelectedContact run
		/// contactsInit again, which subscribes to the group events once more.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void clearContacts()
		{
			lock (LyncEngine._lockerContacts)
			{
				try
				{
					if (this._lyncClient != null)
					{
						this._lyncClient.ContactManager.GroupAdded -= this.contactManager_GroupAdded;
						this._lyncClient.ContactManager.GroupRemoved -= this.contactManager_GroupRemoved;
					}
					if (this._allContacts != null)
					{
						foreach (KeyValuePair<string, Contact> keyValuePair in this._allContacts)
						{
							CLogger.Info("clearContacts");
							keyValuePair.Value.ContactInformationChanged -= this.contact_ContactInformationChanged;
							keyValuePair.Value.SettingChanged -= this.contact_SettingChanged;
						}
					}
					this._allContacts = null;
				}
				catch (Exception ex)
				{
					CLogger.Error(ex);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void contactManager_GroupRemoved(object sender, GroupCollectionChangedEventArgs e)
		{
			this.fillContacts();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void contactManager_GroupAdded(object sender, GroupCollectionChangedEventArgs e)
		{
			this.fillContacts();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void fillContacts()
		{
			// searchContacts holds this same lock when it calls addContact, so a rebuild and a
			// search insert never run at the same time.
			lock (LyncEngine._lockerContacts)
			{
				if (this._allContacts == null)
				{
					this._allContacts = new Dictionary<string, Contact>();
				}
				// Every group or contact change rebuilds the whole cache from all groups. addContact
				// removes a contact's handlers before adding them, so they are never attached twice.
				this._allContacts.Clear();
				if (this._lyncClient != null)
				{
					foreach (Group group in this._lyncClient.ContactManager.Groups)
					{
						foreach (Contact contact in group)
						{
							this.addContact(contact);
						}
					}
				}
			}
		}

		/// <summary>
		/// Callers must hold _lockerContacts, and the cache must exist. The key is the display name
		/// with every space removed, and the first contact with a key wins: "Ann Lee" and "AnnLee"
		/// share one entry. Any failure, such as a null display name, is logged and that contact is
		/// skipped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void addContact(Contact contact)
		{
			try
			{
				string key = contact.GetContactInformation(ContactInformationType.DisplayName).ToString();
				key = key.Replace(" ", "");
				if (!this._allContacts.ContainsKey(key))
				{
					this._allContacts.Add(key, contact);
					contact.ContactInformationChanged -= this.contact_ContactInformationChanged;
					contact.SettingChanged -= this.contact_SettingChanged;
					contact.ContactInformationChanged += this.contact_ContactInformationChanged;
					contact.SettingChanged += this.contact_SettingChanged;
				}
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
			}
		}

		/// <summary>
		/// A setting change on a cached contact rebuilds the whole cache, just as an information
		/// change does below.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void contact_SettingChanged(object sender, ContactSettingChangedEventArgs e)
		{
			this.fillContacts();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void contact_ContactInformationChanged(object sender, ContactInformationChangedEventArgs e)
		{
			this.fillContacts();
		}

		/// <summary>
		/// Tries the cache first, then a directory search on display name for at most 10 results. A
		/// result whose display name equals the search value exactly is preferred; otherwise the
		/// last result is used, and null if there are no results. Each result is also added to the
		/// cache.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Contact searchContacts(string search)
		{
			Contact contact = null;
			Contact lastResult = null;
			try
			{
				// Throws inside the try if the cache was never built. That is caught and logged,
				// and null is returned. The cache is read and changed under the contacts lock, as a
				// client event may be rebuilding it; the search itself runs outside the lock.
				lock (LyncEngine._lockerContacts)
				{
					this._allContacts.TryGetValue(search, out contact);
				}
				if (contact == null)
				{
					IAsyncResult asyncResult = this._lyncClient.ContactManager.BeginSearch(search, SearchProviders.Default, SearchFields.DisplayName, SearchOptions.IncludeContactsWithoutSipOrTelUri, 10U, null, search);
					// Blocks the calling thread with no timeout until the search completes.
					asyncResult.AsyncWaitHandle.WaitOne();
					if (asyncResult.IsCompleted)
					{
						SearchResults searchResults = this._lyncClient.ContactManager.EndSearch(asyncResult);
						string searchText = asyncResult.AsyncState as string;
						if (searchResults != null && searchResults.Contacts != null && searchResults.Contacts.Count > 0)
						{
							foreach (Contact found in searchResults.Contacts)
							{
								string displayName = found.GetContactInformation(ContactInformationType.DisplayName) as string;
								if (searchText.Equals(search))
								{
									if (displayName == search)
									{
										// When several results match exactly, the last of them is
										// kept.
										contact = found;
									}
									lastResult = found;
									lock (LyncEngine._lockerContacts)
									{
										this.addContact(found);
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
			}
			// Example: searching "Ann" with results "Anne Ray" then "Ann" returns "Ann"; with only
			// "Anne Ray" and "Ann Bo" it returns "Ann Bo".
			return contact ?? lastResult;
		}

		/// <summary>
		/// Completes the publish started in sendPublishRequest. An error raised by the client, or
		/// a client disconnected in the meantime, is logged here on the callback thread.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void publishData(IAsyncResult ar)
		{
			try
			{
				this._lyncClient.Self.EndPublishContactInformation(ar);
			}
			catch (Exception ex)
			{
				CLogger.Error(ex);
			}
		}

		/// <summary>
		/// Static, and IsInitiated reads it without taking a lock.
		/// </summary>
		private static bool _isInitiated;

		private LyncClient _lyncClient;

		/// <summary>
		/// Written by PublishInCall, together with the two fields below, and read back by
		/// PublishIdle.
		/// </summary>
		private ContactAvailability _previousAvailability;

		private string _previousActivity;

		private string _previousNote;

		private string _currentMessageError = string.Empty;

		/// <summary>
		/// Guards only the creation of the instance. _lockerInit serializes Init and Disconnect,
		/// and _lockerContacts guards the cache.
		/// </summary>
		private static object _locker = new object();

		private static LyncEngine _instance;

		private static object _lockerInit = new object();

		private static object _lockerContacts = new object();

		/// <summary>
		/// Null until the first lookup and again after Disconnect or clearContacts.
		/// </summary>
		private Dictionary<string, Contact> _allContacts;
	}
}
