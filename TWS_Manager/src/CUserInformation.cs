using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using DaldaTor;
using Telvirex.TWS.GenericClass;
using TWS_Database;

namespace TWS_Manager
{
    /// <summary>
    /// A signed-in user: token, own contact, profile and pop-up settings, read from the server once at sign-in.
    /// </summary>
    public class CUserInformation
    {
        internal CUserInformation(CWebManager webManager, CToken token)
        {
            WebManager = webManager;
            Token = token;
            MyUser = webManager.GetMyUser(token.Guid);
            UserProfile = webManager.GetMyProfile(token.Guid);
            AlerterInformation = new CAlerterInformation(webManager.GetMyAlerter(token.Guid));
        }

        public CToken Token { get; private set; }
        public CContact MyUser { get; private set; }
        public CUserProfile UserProfile { get; private set; }
        public CWebManager WebManager { get; private set; }
        public CAlerterInformation AlerterInformation { get; private set; }

        public string Servername
        {
            get { return WebManager.Servername; }
        }

        /// <summary>
        /// The user's first device, the one that is monitored.
        /// </summary>
        internal string Device
        {
            get { return MyUser.Devices != null && MyUser.Devices.Count > 0 ? MyUser.Devices[0].Number : null; }
        }

        /// <summary>
        /// The profile parameter of that name converted to T; default(T) when it is missing or does not convert.
        /// </summary>
        public T GetParameter<T>(string name)
        {
            CMiniParameter parameter = UserProfile.Parameters == null ? null : UserProfile.Parameters.FirstOrDefault(u => u.Name == name);
            if (parameter == null || string.IsNullOrWhiteSpace(parameter.Value))
                return default(T);
            try
            {
                return (T)Convert.ChangeType(parameter.Value, typeof(T), CultureInfo.InvariantCulture);
            }
            catch (Exception e)
            {
                CLogger.Error(e);
                return default(T);
            }
        }
    }

    /// <summary>
    /// The user's pop-up for a ringing call, from the server's alerter document:
    /// &lt;alerter width="" height="" mode="soft|url" url=""&gt;&lt;content&gt;labels, actions, images&lt;/content&gt;&lt;/alerter&gt;.
    /// </summary>
    public class CAlerterInformation
    {
        private readonly string _content;

        internal CAlerterInformation(string alerter)
        {
            if (string.IsNullOrWhiteSpace(alerter))
                return;
            try
            {
                XElement root = XElement.Parse(alerter);
                Width = (int?)root.Attribute("width") ?? 0;
                Height = (int?)root.Attribute("height") ?? 0;
                AlerterMode = (string)root.Attribute("mode");
                AlerterUrl = (string)root.Attribute("url");
                XElement content = root.Element("content");
                _content = content == null ? null : content.ToString();
            }
            catch (Exception e)
            {
                CLogger.Error(e);
            }
        }

        public int Width { get; private set; }
        public int Height { get; private set; }
        public string AlerterMode { get; private set; }
        public string AlerterUrl { get; private set; }

        /// <summary>
        /// The template for a call from that person; its tags are filled in by the pop-up.
        /// </summary>
        public string GetAlerterContent(CContact person, CGenericConnection connection)
        {
            return _content;
        }
    }
}
