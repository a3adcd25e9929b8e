/*
 * Gathers version information for display and decides whether the connected server is compatible.
 * CheckVersion asks the manager's web layer for a version document and fills the server version
 * and build from it. It takes the client version from the running assembly's file version, then
 * judges compatibility from the build number. CurrentTheme reads through to the theme manager, and
 * UpdateTheme raises its change so that bindings read it again.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using RalroNia.Theme;
using RalroNia.Tools;
using DaldaTor;
using TWS_Manager;

namespace RalroNia.TWS
{
    public class CVersion : ViewModelBase
    {
        #region Members

        private string _version_TwsForLync;
        private string _version_TwsServer;
        private string _build_TwsServer;
        #endregion

        #region Properties

        public string Version_TwsForLync
        {
            get { return _version_TwsForLync; }
            set
            {
                _version_TwsForLync = value;
                RaisePropertyChanged("Version_TwsForLync");
            }
        }
        public string Version_TwsServer
        {
            get { return _version_TwsServer; }
            set {
                _version_TwsServer = value;
                RaisePropertyChanged("Version_TwsServer");
            }
        }
        public string Build_TwsServer
        {
            get { return _build_TwsServer; }
            set
            {
                _build_TwsServer = value;
                RaisePropertyChanged("Build_TwsServer");
            }
        }


        /// <summary>
        /// Has no backing field and the empty setter discards writes; bindings see a new value only
        /// when UpdateTheme raises the notification.
        /// </summary>
        public string CurrentTheme
        {
            get { return ThemeManager.GetCurrentTheme(); }
            set { ; }
        }

        #endregion


        #region Public Method

        /// <summary>
        /// Returns true for a server build with major 4 and minor 2 or higher, and false for any
        /// other build that parses. Returns null when the document or the build cannot be read.
        /// Errors are logged, not thrown.
        /// </summary>
        public bool? CheckVersion(CTwsManager manager)
        {
            try
            {
                var document = XElement.Parse(manager.WebManager.GetVersion());
                // If the document has no Version or Build element, FirstOrDefault yields null and
                // reading Value throws, which leads to the catch and a null result.
                // Version_TwsServer may already be set by then.
                Version_TwsServer = document.Descendants("Version").FirstOrDefault().Value;
                Build_TwsServer = document.Descendants("Build").FirstOrDefault().Value;
                

                FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
                Version_TwsForLync = fvi.FileVersion;
                
                Version version = null;
                // TryParse leaves version null for an empty or non-numeric build. The throw below
                // sends that case to the logged null result.
                Version.TryParse(Build_TwsServer, out version);

                if (version == null)
                    throw new Exception("CantParseVersion");


                if (version.Major == 4 && version.Minor >= 2)
                    return true;
                else
                    return false;
            }
            catch(Exception ex)
            {
                CLogger.Error(ex);
            }


            return null;
        }

        internal void UpdateTheme()
        {
            RaisePropertyChanged("CurrentTheme");
        }

        #endregion
    }
}
