/*
 * Drives the TWS client, CTwsManager and its WebManager, against the server that TwsServerFixture
 * hosts for the whole "TWS" collection. Users sign in through SignedInUser with their username as
 * password; in these tests alice holds device 201, bob 202 and carol 203. Call actions take the
 * acting user's token, a connection id and that user's device number, and the tests then wait on
 * the resulting call events with Next. Next consumes events in order and drops the ones that do
 * not match, so each wait must come after the action it expects.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Telvirex.TWS.GenericClass;
using TWS_Constants;
using Xunit;

namespace RalroNia.Tests
{
    // The TWS client library (CTwsManager over CWebManager) against the stand-in server.
    [Collection("TWS")]
    public class TwsManagerTests
    {
        /// <summary>
        /// The server outlives each test, so a call left open would show up in later tests; the
        /// call tests clear theirs before ending.
        /// </summary>
        private readonly TwsServerFixture _fixture;

        public TwsManagerTests(TwsServerFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void Connect_ChecksCredentials_AndReadsProfileAndDevice()
        {
            using (var refused = _fixture.NewManager())
            {
                // Both a connect without credentials and one with a wrong password fail, and
                // neither fills UserInformation.
                Assert.False(refused.Connect().Ok);
                Assert.False(refused.Connect("alice", "wrong").Ok);
                Assert.Empty(refused.UserInformation);
            }
            using (var alice = new SignedInUser(_fixture, "alice"))
            {
                Assert.Contains("TWSPresence", alice.Info.UserProfile.AuthorizedApplications);
                Assert.Equal("alice", alice.Info.MyUser.UserInfos.Username);
                Assert.Equal("201", alice.Info.MyUser.Devices[0].Number);
                // The expected profile, device, parameter and alerter values come from the data
                // the server loads at start.
                Assert.False(alice.Info.GetParameter<bool>("LookupReverseOrder"));
                Assert.Equal(300, alice.Info.AlerterInformation.Width);
                Assert.Contains("{name}", alice.Info.AlerterInformation.GetAlerterContent(null, null));
            }
        }

        [Fact]
        public void EventChannel_SaysTheTelephonyLinkIsUp_AndDisposeClosesIt()
        {
            var bob = new SignedInUser(_fixture, "bob");
            // After sign-in, the first server event, expected within ten seconds, reports the
            // telephony link as up.
            Assert.True(bob.Server.TryTake(out string message, 10000));
            Assert.Equal("CTI_CONNECTED", message);
            bob.Dispose();
            // The test expects no further connection event within 500 ms of disposing.
            Assert.False(bob.Connection.TryTake(out bool _, 500));
        }

        [Fact]
        public void SearchPeople_FindsEveryMatchOrNone()
        {
            using (var alice = new SignedInUser(_fixture, "alice"))
            {
                var token = alice.Info.Token.Guid;
                var found = alice.Manager.WebManager.SearchPeople(token, "martin");
                Assert.Equal(2, found.Count);
                // "martin" matches two people; the first names are sorted so the result's order
                // does not matter.
                Assert.Equal(new[] { "Julie", "Paul" }, found.Results.Select(c => c.Firstname).OrderBy(n => n));
                Assert.Equal(0, alice.Manager.WebManager.SearchPeople(token, "Nobody").Count);
            }
        }

        [Fact]
        public void Call_RingsTheCallee_IsAnswered_HeldRetrieved_AndCleared()
        {
            using (var alice = new SignedInUser(_fixture, "alice"))
            using (var bob = new SignedInUser(_fixture, "bob"))
            {
                var web = alice.Manager.WebManager;
                web.MakeCall(alice.Info.Token.Guid, "202");

                // Bob's ringing is the first event whose first connection is delivered; it shows
                // an incoming call from Alice on 201.
                var ringing = bob.Next(c => c.m_Connections[0].m_currentState == EConnectionState.delivered);
                Assert.Equal(EConnectionDirection.in_, ringing.m_connectionDirection);
                Assert.Equal("Alice", ringing.m_Users[0].Firstname);
                Assert.Equal("201", ringing.m_Users[0].m_publicUserNumber);
                var dialing = alice.Next(c => c.m_Connections[0].m_currentState == EConnectionState.delivered);
                Assert.Equal(EConnectionDirection.outgoing, dialing.m_connectionDirection);

                // Answering uses bob's token and the connection id from bob's event, while hold,
                // unhold and clear use alice's own connection id.
                web.AnswerCall(bob.Info.Token.Guid, ringing.m_connectionId, "202");
                bob.Next(c => c.m_Connections[0].m_currentState == EConnectionState.established);
                alice.Next(c => c.m_Connections[0].m_currentState == EConnectionState.established);

                web.HoldCall(alice.Info.Token.Guid, dialing.m_connectionId, "201");
                alice.Next(c => c.m_Connections[0].m_currentState == EConnectionState.held);
                web.UnholdCall(alice.Info.Token.Guid, dialing.m_connectionId, "201");
                alice.Next(c => c.m_Connections[0].m_currentState == EConnectionState.established);

                web.ClearCall(alice.Info.Token.Guid, dialing.m_connectionId, "201");
                var cleared = bob.Next(c => c.m_ccoState == EStateCCO.Clear);
                Assert.Equal(EConnectionState.cleared, cleared.m_currentState);
                // Once the call is cleared, bob should get no further event within two seconds, or
                // only an empty one.
                Assert.True(bob.Calls.TryTake(out CGenericCCo[] none, 2000) == false || none.Length == 0);
            }
        }

        [Fact]
        public void Reconnect_EndsTheActiveCall_AndTakesBackTheHeldOne()
        {
            using (var alice = new SignedInUser(_fixture, "alice"))
            using (var bob = new SignedInUser(_fixture, "bob"))
            using (var carol = new SignedInUser(_fixture, "carol"))
            {
                var web = alice.Manager.WebManager;
                var token = alice.Info.Token.Guid;
                web.MakeCall(token, "202");
                // Bob's ringing event supplies the connection id he answers with.
                web.AnswerCall(bob.Info.Token.Guid, bob.Next(c => c.m_Connections[0].m_currentState == EConnectionState.delivered).m_connectionId, "202");
                var withBob = alice.Next(c => c.m_Connections[0].m_currentState == EConnectionState.established);
                web.HoldCall(token, withBob.m_connectionId, "201");
                web.MakeCall(token, "203");
                web.AnswerCall(carol.Info.Token.Guid, carol.Next(c => c.m_Connections[0].m_currentState == EConnectionState.delivered).m_connectionId, "203");
                // The check on connection id stops alice's events about the held call with bob
                // from being taken for the call with carol.
                var withCarol = alice.Next(c => c.m_Connections[0].m_connectionId != withBob.m_connectionId && c.m_Connections[0].m_currentState == EConnectionState.established);

                // Reconnecting from the active call with carol clears it, and the held call with
                // bob returns to established.
                web.ReconnectCall(token, withCarol.m_connectionId, "201");
                Assert.Equal(EConnectionState.cleared, carol.Next(c => c.m_ccoState == EStateCCO.Clear).m_currentState);
                alice.Next(c => c.m_Connections[0].m_connectionId == withBob.m_connectionId && c.m_Connections[0].m_currentState == EConnectionState.established);
                web.ClearCall(token, withBob.m_connectionId, "201");
            }
        }

        [Fact]
        public void CheckAdminUser_TakesThePasswordHashSaltedWithTheTime()
        {
            using (var manager = _fixture.NewManager())
            {
                // Only alice with her own password passes; bob gets null even with the password
                // that signs him in, so the check depends on more than a matching password.
                Assert.Equal("alice", manager.WebManager.CheckAdminUser("alice", "alice").Username);
                Assert.Null(manager.WebManager.CheckAdminUser("alice", "bob"));
                Assert.Null(manager.WebManager.CheckAdminUser("bob", "bob"));
            }
        }
    }
}
