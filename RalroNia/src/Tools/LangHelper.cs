/*
 * Keeps the application's current language and serves translated strings from the Language
 * resources. ChangeCulture picks a culture from a fixed list and sets it on the calling thread. It
 * then tells every LangHelper instance to refresh its indexer bindings and raises a static event.
 * Each LangHelper created, for example as a binding source, registers itself in a static list so
 * these refreshes reach it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using RalroNia.Languages;

namespace RalroNia.Tools
{
    /// <summary>
    /// Statics Lang helper
    /// </summary>
    public class LangHelper : INotifyPropertyChanged
    {
        // Static Event for lang manager
        //
        public static event PropertyChangedEventHandler OnChangedLanguage;

        // Current Culture
        //
        private static string _currentCulture;
        /// <summary>
        /// Holds the id last accepted by ChangeCulture, and stays null until ChangeCulture first
        /// runs.
        /// </summary>
        public static string CurrentCulture
        {
            get { return _currentCulture; }
            private set { _currentCulture = value; }
        }

        // All Cultures
        //
        private static List<Culture> _allCultures;
        public static List<Culture> AllCultures
        {
            get
            {
                // The list is built on the first read and then reused; its three ids are the only
                // ones ChangeCulture accepts.
                if (_allCultures == null)
                {
                    _allCultures = new List<Culture>();

                    _allCultures.Add(new Culture("System", "System"));
                    _allCultures.Add(new Culture("Français", "fr-FR"));
                    _allCultures.Add(new Culture("Anglais", "en-US"));

                }

                return _allCultures;
            }
        }

        // Change the culture
        //
        public static void ChangeCulture(string culture = null)
        {
            // A null or empty id means en-US, so ChangeCulture() with no argument selects English.
            if (string.IsNullOrEmpty(culture))
                CurrentCulture = "en-US";
            else
                CurrentCulture = culture;

            // Ids not in AllCultures, and "System", fall back to en-US for the culture, the UI
            // culture and CurrentCulture.
            if (AllCultures.Count(u => u.CultureId == CurrentCulture && u.CultureId != "System") != 0)
            {
                // Only the calling thread's cultures change. For example, "fr-FR" matches one
                // entry and is set, while "de-DE" matches none and takes the en-US branch.
                Thread.CurrentThread.CurrentCulture = new CultureInfo(CurrentCulture);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(CurrentCulture);
            }
            else
            {
                CurrentCulture = "en-US";
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            }

            // Bindings are refreshed before the static event is raised. The event carries a null
            // sender and null arguments, so handlers read CurrentCulture themselves.
            notifyAllInstances();

            // Event dispatch
            //
            if (OnChangedLanguage != null)
                OnChangedLanguage(null, null);
        }

        // Notify all Instances
        //
        private static void notifyAllInstances(string guidUser = "")
        {
            foreach (LangHelper instance in _instances)
            {
                // Each instance records the thread culture just set. The "Item[]" name tells
                // bindings that every indexer value changed, so all translated texts are read
                // again.
                instance._info = Thread.CurrentThread.CurrentCulture;
                instance.NotifyPropertyChanged("Item[]");
            }
        }

        // Get locale string
        //
        public static string GetString(string text)
        {
            if (string.IsNullOrEmpty(text))
                return string.Empty;

            // With no culture passed, ResourceManager looks the key up for the thread's current UI
            // culture, which ChangeCulture sets.
            string readValue = Language.ResourceManager.GetString(text);

            if (string.IsNullOrEmpty(readValue))
            {
                // A missing or empty resource returns the key with an underscore, e.g. "Title"
                // gives "Title_", so untranslated keys show on screen.
                return (text + "_");
            }
            else
            {
                return (readValue);
            }
        }

        #region DataBinding
        /// <summary>
        /// The text of a key in the current language, for bindings: "Item[]" refreshes them all.
        /// </summary>
        public string this[string key]
        {
            get { return GetString(key); }
        }

        // Notify datacontext if resource have changed
        //
        public Language Resource { get { return mResource; } }

        /// <summary>
        /// One Language object is shared by all instances through Resource.
        /// </summary>
        private static Language mResource = new Language();


        // Culture properties
        //
        private CultureInfo _info;

        private static List<LangHelper> _instances = new List<LangHelper>();

        public LangHelper()
        {
            this._info = Thread.CurrentThread.CurrentCulture;
            // Registering here is what lets ChangeCulture refresh this instance's bindings.
            _instances.Add(this);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        void NotifyPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion
    }

    /// <summary>
    /// UI Culture
    /// </summary>
    public class Culture
    {

        private string _cultureName;
        public string CultureName
        {
            get { return _cultureName; }
            set { _cultureName = value; }
        }

        private string _cultureId;
        public string CultureId
        {
            get { return _cultureId; }
            set { _cultureId = value; }
        }

        /// <summary>
        /// CultureName is the display text, and CultureId is the value ChangeCulture compares
        /// against.
        /// </summary>
        public Culture(string name, string id)
        {
            this.CultureName = name;
            this.CultureId = id;
        }
    }
}
