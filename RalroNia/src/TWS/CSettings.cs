/*
 * Holds the user's connection and display settings and saves them as XML in one fixed per-user
 * file under the roaming application data folder. Each setter stores its value, raises a property
 * change and marks the settings as needing a save. Server, Username and Password also mark that a
 * restart is needed. Load reads and deserializes the file, then clears both flags so that values
 * set by the reader do not count as edits. Save writes the file and clears only the save flag. The
 * password reaches the file only through ProtectedPassword, which encrypts it with the Windows
 * data protection API for the current user.
 */
using System;
using System.Linq;
using System.Text;

using RalroNia.Tools;
using System.IO;
using TWS_Manager;
using TWS_Constants;
using System.Runtime.Serialization;
using System.Threading;
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace RalroNia.TWS
{
    public class CSettings : ViewModelBase
    {

        [DataMember(EmitDefaultValue = false)]
        public string Server
        {
            get
            {
                return _server;
            }
            set
            {
                _server = value;
                _mustSave = true;
                _mustRestart = true;
                RaisePropertyChanged("Server");
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public string Username
        {
            get
            {
                return _username;
            }
            set
            {
                _username = value;
                _mustSave = true;
                _mustRestart = true;
                RaisePropertyChanged("Username");
            }
        }

        /// <summary>
        /// Kept out of XML serialization so the clear password is never written; ProtectedPassword
        /// carries it under the same element name.
        /// </summary>
        [XmlIgnore]
        public string Password
        {
            get
            {
                return _password;
            }
            set
            {
                _password = value;
                _mustSave = true;
                _mustRestart = true;
                RaisePropertyChanged("Password");
            }
        }

        /// <summary>
        /// The password as the settings file holds it, protected for the Windows user. A file that
        /// holds it in clear, as older ones do, is read as it is.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [XmlElement("Password")]
        public string ProtectedPassword
        {
            get
            {
                // Each read protects the current value again and Base64-encodes the result. A null
                // password stays null rather than being protected as an empty value.
                return _password == null ? null : Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(_password), null, DataProtectionScope.CurrentUser));
            }
            set
            {
                // The value goes through the Password setter, which also sets both flags; Load
                // clears them after reading. Text that is not Base64, or that cannot be
                // unprotected for this user, lands in the catch and is kept as the password
                // unchanged. This includes a value protected under another Windows account.
                try
                {
                    Password = value == null ? null : Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(value), null, DataProtectionScope.CurrentUser));
                }
                catch (Exception)
                {
                    Password = value;
                }
            }
        }

        [DataMember(EmitDefaultValue = false)]
        public bool OpenInfocardOnClick
        {
            get
            {
                return _openInfocardOnClick;
            }
            set
            {
                _openInfocardOnClick = value;
                _mustSave = true;
                RaisePropertyChanged("OpenInfocardOnClick");
            }
        }
        
        [DataMember(EmitDefaultValue = false)]
        public string Culture
        {
            get
            {
                return _culture;
            }
            set
            {
                _culture = value;
                _mustSave = true;

                // The culture takes effect as soon as it is set, so deserializing a file switches
                // the application language during Load.
                LangHelper.ChangeCulture(_culture);
                RaisePropertyChanged("Culture");
            }
        }


        #region Members

        /// <summary>
        /// Static and shared by every instance: Save, Load, FileExists and Delete all act on
        /// TWS\TWS.xml under the user's roaming application data folder.
        /// </summary>
        private static string xmlFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TWS", "TWS.xml");
        

        /// <summary>
        /// Read through MustSave and MustRestart. Setters set them, Save clears the first and Load
        /// clears both.
        /// </summary>
        private bool _mustSave = false;
        private bool _mustRestart = false;

        private string _server;
        private string _username;
        private string _password;
        private bool _openInfocardOnClick;
        private string _culture;

        #endregion

        #region Properties

        public bool MustSave
        {
            get { return _mustSave; }            
        }

        public bool MustRestart
        {
            get { return _mustRestart; }            
        }
        #endregion


        #region Public Method

        /// <summary>
        /// Save conf to XML
        /// </summary>
        public void Save()
        {
            string xml = CUtils.XmlSerializeUTF8<CSettings>(this);

            // The directory is created only when it is missing, so the first save also creates the
            // TWS folder.
            if (!Directory.Exists(Path.GetDirectoryName(xmlFile)))
                Directory.CreateDirectory(Path.GetDirectoryName(xmlFile));

            File.WriteAllText(xmlFile, xml, System.Text.Encoding.UTF8);
            // Only the save flag is cleared. MustRestart stays true until the next Load, so a
            // saved server or credential change still reports that a restart is needed.
            _mustSave = false;
        }

        /// <summary>
        /// Load conf from XML
        /// </summary>
        public static CSettings Load()
        {
            // Any failure, from unreadable XML to a throwing deserializer, falls through to the
            // default object below instead of raising an exception.
            try
            {
                if (File.Exists(xmlFile))
                {
                    var settings = CTools.XmlDeserializeUTF8<CSettings>(File.ReadAllText(xmlFile, System.Text.Encoding.UTF8));
                    if (settings != null)
                    {
                        // Deserializing ran the setters, which raised both flags; resetting them
                        // makes a freshly loaded object count as unchanged.
                        settings._mustRestart = false;
                        settings._mustSave = false;

                        // A file without Culture falls back to the thread culture. This runs after
                        // the reset, so such a load returns with MustSave true and the culture is
                        // written on the next save.
                        if (settings.Culture == null)
                            settings.Culture = Thread.CurrentThread.CurrentCulture.Name;
                        
                        return settings;
                    }
                }
            }
            catch { }

            // The default has only Culture set, taken from the thread culture. Setting it makes
            // MustSave true, while MustRestart stays false.
            return new CSettings { Culture = Thread.CurrentThread.CurrentCulture.Name };
        }

        /// <summary>
        /// Check if settings file exists
        /// </summary>
        public static bool FileExists()
        {
            return File.Exists(xmlFile);
        }
        
        /// <summary>
        /// Delete settings file
        /// </summary>
        public void Delete()
        {
            // Only the file is removed; this instance keeps its values and flags.
            if (File.Exists(xmlFile))
                File.Delete(xmlFile);
        }

        #endregion
    }
}
