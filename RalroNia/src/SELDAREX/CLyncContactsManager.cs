/*
 * Holds the state behind a contact card: a list of matched contacts, the contact being shown,
 * flags for the previous and next arrows, and a loading flag, each raising a change notice when
 * set. UpdateSelectedContact fills SelectedContacts from a name, from an automation element's name
 * or from a single contact, and then calls managePage to set the arrows and pick the contact to
 * show. A name lookup runs CTwsController.SearchPeople on a worker task and hands the matches to
 * Application.Current.ExecOnUiThread, where a shared counter drops lookups that a newer one has
 * replaced. Commands bound by the view dial a number or move between pages through managePage.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Lync.Model;
using System.Windows;
using System.Windows.Automation;
using TWS_Constants;
using TWS_Manager;
using RalroNia.TWS;
using RalroNia.Tools;
using RalroNia.Languages;
using DaldaTor;
using TWS_Database;

namespace RalroNia.SELDAREX
{
    public class CLyncContactsManager : ViewModelBase
    {
        /// <summary>
        /// Lock object used only while the shared instance is first created.
        /// </summary>
        private static Object _locker = new Object();
        private static CLyncContactsManager _instance;
        
        private DelegateCommand<string> _command_makeCall;
        #region public 
        public CLyncContactsManager()
        {
            // Starts true so the loading flag is up before any lookup has finished.
            _showLoading = true;
        }
        public static CLyncContactsManager Instance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Checked twice so the lock is taken only while no instance exists; the inner
                // check stops two threads that both passed the outer one from each creating an
                // instance.
                if (_instance == null)
                    lock (_locker)
                        if (_instance == null)
                            _instance = new CLyncContactsManager();
                return _instance;
            }
        }
        public DelegateCommand<string> Command_makeCall {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Created on first read and then reused, so every binding gets the same command
                // object.
                if (_command_makeCall == null)
                {
                    _command_makeCall = new DelegateCommand<string>(onMakeCall);
                }
                return _command_makeCall;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void onMakeCall(string number)
        {
            // Passes the number to the controller unchanged.
            CTwsController.Instance.MakeCall(number);
        }
        
        private bool _showLoading;
        private bool _showPreviousPage;
        private bool _showNextPage;
        private int _selectedItemIndex;
        /// <summary>
        /// Counter of name lookups, raised with Interlocked.Increment; a finished lookup applies
        /// its matches only while its own number is still the latest.
        /// </summary>
        private int _lookup;
        private DelegateCommand<string> _command_ChangePage;
        private DelegateCommand<TWS_Database.CContact> _command_UpdateContact;

        
        public bool ShowPreviousPage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _showPreviousPage; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
            { 
                _showPreviousPage = value; 
                RaisePropertyChanged("ShowPreviousPage");
            }
        }

        public bool ShowNextPage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _showNextPage; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _showNextPage = value;
                RaisePropertyChanged("ShowNextPage");
            }
        }
        public DelegateCommand<string> Command_ChangePage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_command_ChangePage == null)
                    _command_ChangePage = new DelegateCommand<string>(onChangePage);
                return _command_ChangePage;
            }
        }
        public DelegateCommand<TWS_Database.CContact> Command_UpdateContact
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_command_UpdateContact == null)
                    _command_UpdateContact = new DelegateCommand<TWS_Database.CContact>(UpdateSelectedContact);
                return _command_UpdateContact;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void onChangePage(string page)
        {
            // Only the strings "NEXT" and "PREVIOUS" move the position; any other value just
            // recomputes the arrows for the current contact.
            managePage(page);
        }
       
        private CContact _selectedContact;
        private ObservableCollection<CContact> _selectedContacts;
        
       
        public CContact SelectedContact
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _selectedContact; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _selectedContact = value;
            RaisePropertyChanged("SelectedContact");
            }
        }
        public Int32 SelectedItemIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _selectedItemIndex; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _selectedItemIndex = value; RaisePropertyChanged("SelectedItemIndex"); }
        }
        public ObservableCollection<CContact> SelectedContacts
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Created on demand, so Clear and Add in the methods below never run on null;
                // after a set to null, the next read starts a new empty collection.
                if (_selectedContacts == null)
                    _selectedContacts = new ObservableCollection<CContact>();
                return _selectedContacts;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _selectedContacts = value; RaisePropertyChanged("SelectedContacts"); }
        }
        public bool ShowLoading
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _showLoading; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _showLoading = value; RaisePropertyChanged("ShowLoading"); }
        }


        #endregion

        #region methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearSelectedContact()
        {
            // Empties the list and the shown contact; managePage then hides both arrows, and its
            // callback selects nothing because the list is empty.
            ShowLoading = true;
            SelectedContacts.Clear();
            SelectedContact = null;
            RaisePropertyChanged("SelectedContact");
            managePage(null);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateSelectedContact(CContact contact)
        {
            ShowLoading = true;
            // Replaces the list with only this contact; if the old SelectedContact is not in it,
            // managePage starts from IndexOf's -1, hides both arrows for a single item, and its
            // callback clamps the index to 0 and shows this contact.
            SelectedContacts.Clear();
            SelectedContacts.Add(contact);
            managePage(null);
            ShowLoading = false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateSelectedContact(string currentName)
        {
            try
            {
                ShowLoading = true;
                // Each lookup is numbered, so only the latest one shows its matches.
                int lookup = Interlocked.Increment(ref _lookup);
                CSearchResult result = null;
                if (result == null)
                {
                    // The old matches are removed at once, before the search starts, so they are
                    // gone while the loading flag is up.
                    SelectedContacts.Clear();
                    Task.Factory.StartNew(() =>
                    {
                        ObservableCollection<CContact> temp_contacts_to_display = new ObservableCollection<CContact>();
                        // A null, empty or whitespace name skips the search and yields only a bare
                        // unknown card.
                        if (!string.IsNullOrWhiteSpace(currentName))
                        {
                            result = CTwsController.Instance.SearchPeople(currentName);
                            // A failed search, or a count with no result list, is treated the same
                            // as no match, and the "unknown" card is shown.
                            if (result == null || result.Count == 0 || (result.Count > 0 && result.Results == null))
                            {
                                // The worker thread takes its culture from
                                // LangHelper.CurrentCulture before the localized unknown label is
                                // read on it.
                                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(Tools.LangHelper.CurrentCulture);
                                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Tools.LangHelper.CurrentCulture);
                                var unknownContact = new TWS_Database.CContact() { Lastname = RalroNia.Languages.Language.InfoCard_ContactUnknow };
                                // When the text is a number, the unknown card keeps it as a phone
                                // entry, so the number can still be shown and dialled.
                                if (CUtils.IsNumber(currentName))
                                {
                                    unknownContact.Phones = new List<TWS_Database.CContactInfo>();
                                    unknownContact.Phones.Add(new TWS_Database.CContactInfo()
                                    {
                                        Key = "UNKNOW",
                                        Type = TWS_Constants.EContactInfoType.PHONE,
                                        Value = currentName,
                                        RawValue = currentName
                                    });
                                }
                                temp_contacts_to_display.Add(unknownContact);
                            }
                            else
                                temp_contacts_to_display.AddRange(result.Results, false);
                        }
                        else
                        {
                            // Unlike the numeric case, this card carries no phone entry.
                            var unknownContact = new TWS_Database.CContact() { Lastname = RalroNia.Languages.Language.InfoCard_ContactUnknow };
                            temp_contacts_to_display.Add(unknownContact);
                        }

                        // Add display infos
                        Application.Current.ExecOnUiThread(() =>
                        {
                            // A later lookup has emptied the list for its own matches.
                            if (lookup != _lookup)
                                return;
                            SelectedItemIndex = 1;
                            if (temp_contacts_to_display.Count > 0)
                            {
                                temp_contacts_to_display.ForEach(u => SelectedContacts.Add(u));
                                // With no navigation, managePage keeps the position of the current
                                // SelectedContact if it is in the new list; otherwise IndexOf
                                // gives -1 and the first match is shown.
                                managePage();
                            }
                            ShowLoading = false;
                        });
                    });
                }
            }
            catch (Exception ex)
            {
                // Only errors raised before the task is queued reach this handler and are logged.
                DaldaTor.CLogger.Error(ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateSelectedContact(System.Windows.Automation.AutomationElement automationElement)
        {
            try
            {
                // An exception from reading the element's name or from the lookup is discarded,
                // and the list stays as it was.
                UpdateSelectedContact(automationElement.Current.Name);
            }
            catch (Exception)
            {
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void managePage(string navigate = null)
        {
            ShowPreviousPage = false;
            ShowNextPage = false;
            // The position starts at 0 when nothing is selected, and at -1 when the selected
            // contact is not in the list.
            int index = 0;
            if (SelectedContact != null)
                index = SelectedContacts.IndexOf(SelectedContact);
            // Example: with 3 contacts and the third one shown, "NEXT" gives index 3.
            if (navigate == "NEXT")
            {
                index++;
            }
            else if (navigate == "PREVIOUS")
                index--;

            // The arrow flags use the unclamped index, so index 3 of 3 shows only the previous
            // arrow, and index -1 shows only the next arrow.
            if (SelectedContacts.Count > 1)
            {
                if (index <= 0)
                {
                    ShowPreviousPage = false;
                    ShowNextPage = true;
                }
                else if (index >= SelectedContacts.Count - 1)
                {
                    ShowPreviousPage = true;
                    ShowNextPage = false;
                }
                else
                {
                    ShowPreviousPage = true;
                    ShowNextPage = true;
                }
            }
            else
            {
                ShowPreviousPage = false;
                ShowNextPage = false;
            }
            // The index is clamped and the contact is picked inside this callback; in the example
            // above, 3 becomes 2 and the third contact stays shown, while "PREVIOUS" from the
            // first contact gives -1, which is clamped to 0.
            Application.Current.ExecOnUiThread(() =>
                {

                    if (index <= 0)
                        index = 0;
                    else if (index >= SelectedContacts.Count - 1)
                        index = SelectedContacts.Count - 1;
                    // With an empty list, the clamp leaves index 0 and this check stops
                    // SelectedContacts[0] from being read.
                    if (SelectedContacts != null && SelectedContacts.Count > 0)
                    {
                        TWS_Database.CContact itemToDisplay = SelectedContacts[index];
                        SelectedContact = itemToDisplay;
                    }
                }
            );
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private TWS_Database.CContact createLyncContact(string name, Contact contactFound)
        {
            // A null Lync contact gives null rather than an empty card.
            if (contactFound != null)
            {
                var currentContact = new TWS_Database.CContact() { Lastname = name };
                if (currentContact.Phones == null)
                    currentContact.Phones = new List<TWS_Database.CContactInfo>();
                // The endpoints come back as an object and are cast to List<object>; a value of
                // any other type makes this cast throw.
                var contactInfos = (List<object>)contactFound.GetContactInformation(ContactInformationType.ContactEndpoints);
                foreach (ContactEndpoint phone in contactInfos)
                {
                    // Only home, mobile, work and other phones are copied, each with its own label
                    // and key and the endpoint's DisplayName as the value; endpoints of any other
                    // type are skipped.
                    switch (phone.Type)
                    {
                        case ContactEndpointType.HomePhone:
                            currentContact.Phones.Add(new TWS_Database.CContactInfo() { Label = "Home Phone", Key = "HOME", Type = EContactInfoType.PHONE, Value = phone.DisplayName });
                            break;
                        case ContactEndpointType.MobilePhone:
                            currentContact.Phones.Add(new TWS_Database.CContactInfo() { Label = "Mobile Phone", Key = "MOBILE", Type = EContactInfoType.PHONE, Value = phone.DisplayName });
                            break;
                        case ContactEndpointType.WorkPhone:
                            currentContact.Phones.Add(new TWS_Database.CContactInfo() { Label = "Work Phone", Key = "WORK", Type = EContactInfoType.PHONE, Value = phone.DisplayName });
                            break;
                        case ContactEndpointType.OtherPhone:
                            currentContact.Phones.Add(new TWS_Database.CContactInfo() { Label = "Other Phone", Key = "OTHER", Type = EContactInfoType.PHONE, Value = phone.DisplayName });
                            break;
                    }
                }
                return currentContact;
            }
            else
                return null;
        }

        #endregion
    }
}
