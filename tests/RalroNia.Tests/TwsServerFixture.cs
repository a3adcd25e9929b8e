using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Telvirex.TWS.GenericClass;
using TWS_Database;
using TWS_Manager;
using Xunit;

namespace RalroNia.Tests
{
    /// <summary>The TWS stand-in server, hosted in the test process on a free port of this machine.</summary>
    public sealed class TwsServerFixture : IDisposable
    {
        public TwsServerFixture()
        {
            // Several users' long-polling event channels share this process, beyond the two connections a host gets by default.
            ServicePointManager.DefaultConnectionLimit = 64;
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Server = TwsServer.TwsServer.Start(Port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tws-data.xml"));
        }

        public int Port { get; private set; }
        public TwsServer.TwsServer Server { get; private set; }

        public CTwsManager NewManager()
        {
            return new CTwsManager("localhost", Port, EConnectionType.HTTP);
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }

    [CollectionDefinition("TWS")]
    public class TwsCollection : ICollectionFixture<TwsServerFixture> { }

    /// <summary>A signed-in manager and the events it raises, for tests to wait on.</summary>
    public sealed class SignedInUser : IDisposable
    {
        public readonly CTwsManager Manager;
        public readonly BlockingCollection<CGenericCCo[]> Calls = new BlockingCollection<CGenericCCo[]>();
        public readonly BlockingCollection<string> Server = new BlockingCollection<string>();
        public readonly BlockingCollection<bool> Connection = new BlockingCollection<bool>();

        public SignedInUser(TwsServerFixture fixture, string username)
        {
            Manager = fixture.NewManager();
            Manager.OnCallEvent += (user, ccos) => Calls.Add(ccos);
            Manager.OnServerEvent += (user, e) => Server.Add(e.message);
            Manager.OnConnectionEvent += (user, e) => Connection.Add(e.Connected);
            Assert.True(Manager.Connect(username, username).Ok);
            Assert.True(Connection.TryTake(out bool connected, 10000) && connected);
        }

        public CUserInformation Info
        {
            get { return Manager.UserInformation[0]; }
        }

        /// <summary>Waits for the next call event with a call that matches, and gives that call's first connection.</summary>
        public CGenericConnection Next(Func<CGenericCCo, bool> match)
        {
            while (Calls.TryTake(out CGenericCCo[] ccos, 10000))
            {
                CGenericCCo found = ccos.FirstOrDefault(match);
                if (found != null)
                    return found.m_Connections[0];
            }
            throw new TimeoutException("no such call event");
        }

        public void Dispose()
        {
            Manager.Dispose();
        }
    }
}
