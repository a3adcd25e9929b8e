// Stand-in for the TWS server's generic telephony classes (call objects and events), kept usable by
// XmlSerializer and by bindings: public properties and parameterless constructors only.
using TWS_Constants;
using TWS_Database;

namespace Telvirex.TWS.GenericClass
{
    /// <summary>A party of a call: a contact and the number it is reached at.</summary>
    public class CGenericUser : CContact
    {
        public string m_publicUserNumber { get; set; }
    }

    /// <summary>One connection of the user's device in a call; m_Users holds the other party.</summary>
    public class CGenericConnection
    {
        public string m_connectionId { get; set; }
        public EConnectionState m_currentState { get; set; }
        public EConnectionDirection m_connectionDirection { get; set; }
        public EStateReason m_currentReason { get; set; }
        public CGenericUser[] m_Users { get; set; }
        public CGenericUser genericForwardedUser { get; set; }
        public CGenericUser genericLastRedirectedUser { get; set; }
    }

    /// <summary>A call (CCo) as one device sees it.</summary>
    public class CGenericCCo
    {
        public string m_ccoId { get; set; }
        public ECCoType m_ccoType { get; set; }
        public EStateCCO m_ccoState { get; set; }
        public CGenericConnection[] m_Connections { get; set; }
    }

    public class CGenericServerEvent
    {
        public string message { get; set; }
    }

    /// <summary>One event of a device: its current calls, or a server event.</summary>
    public class CGenericEvent
    {
        public string m_device { get; set; }
        public CGenericCCo[] m_CCos { get; set; }
        public CGenericServerEvent m_serverEvent { get; set; }
    }

    /// <summary>What one read of the toolkit's event channel returns: the events queued since the last read.</summary>
    public class CTLKGenericEvent
    {
        public CGenericEvent[] m_Events { get; set; }
    }

    public class CGenericDeviceSet { }
}
