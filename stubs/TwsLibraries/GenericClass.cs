// Stand-in for the TWS server's generic telephony classes (call objects and events), kept usable by
// XmlSerializer: public fields and parameterless constructors only.
using TWS_Constants;
using TWS_Database;

namespace Telvirex.TWS.GenericClass
{
    /// <summary>A party of a call: a contact and the number it is reached at.</summary>
    public class CGenericUser : CContact
    {
        public string m_publicUserNumber;
    }

    /// <summary>One connection of the user's device in a call; m_Users holds the other party.</summary>
    public class CGenericConnection
    {
        public string m_connectionId;
        public EConnectionState m_currentState;
        public EConnectionDirection m_connectionDirection;
        public EStateReason m_currentReason;
        public CGenericUser[] m_Users;
        public CGenericUser genericForwardedUser;
        public CGenericUser genericLastRedirectedUser;
    }

    /// <summary>A call (CCo) as one device sees it.</summary>
    public class CGenericCCo
    {
        public string m_ccoId;
        public ECCoType m_ccoType;
        public EStateCCO m_ccoState;
        public CGenericConnection[] m_Connections;
    }

    public class CGenericServerEvent
    {
        public string message;
    }

    /// <summary>One event of a device: its current calls, or a server event.</summary>
    public class CGenericEvent
    {
        public string m_device;
        public CGenericCCo[] m_CCos;
        public CGenericServerEvent m_serverEvent;
    }

    /// <summary>What one read of the toolkit's event channel returns: the events queued since the last read.</summary>
    public class CTLKGenericEvent
    {
        public CGenericEvent[] m_Events;
    }

    public class CGenericDeviceSet { }
}
