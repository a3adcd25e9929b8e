// The stand-in TWS server's data file (tws-data.xml): users with passwords, devices and rights, directory people,
// companies with their domains, applications and the alerter document.
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using TWS_Database;

namespace TwsServer
{
    [XmlRoot("tws")]
    public class TwsData
    {
        public string Version { get; set; }
        public string Build { get; set; }
        public XmlElement Alerter { get; set; }
        public List<Company> Companies { get; set; }
        public List<CApplication> Applications { get; set; }
        public List<User> Users { get; set; }
        public List<CContact> People { get; set; }

        public static TwsData Load(string path)
        {
            using (var stream = File.OpenRead(path))
                return (TwsData)new XmlSerializer(typeof(TwsData)).Deserialize(stream);
        }
    }

    public class Company
    {
        [XmlAttribute] public string Guid { get; set; }
        [XmlAttribute] public string Name { get; set; }
        [XmlElement("Domain")] public List<CDomain> Domains { get; set; }
    }

    public class User
    {
        [XmlAttribute] public string Username { get; set; }
        [XmlAttribute] public string Password { get; set; }
        [XmlAttribute] public string Domain { get; set; }
        [XmlAttribute] public bool Admin { get; set; }
        [XmlArrayItem("Application")] public List<string> Applications { get; set; }
        public List<CMiniParameter> Parameters { get; set; }
        public CContact Contact { get; set; }

        [XmlIgnore]
        public string Device
        {
            get { return Contact.Devices[0].Number; }
        }
    }
}
