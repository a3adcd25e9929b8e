using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Lync.Model;
using RalroNia.Languages;
using RalroNia.Tools;
using RalroNia.Tools.LyncConversation;
using RalroNia.TWS;
using Telvirex.TWS.GenericClass;
using TWS_Constants;
using Xunit;

namespace RalroNia.Tests
{
    // Presence on the phone, through LyncEngine on the chat-client stand-in.
    public class PresenceTests
    {
        /// <summary>
        /// Every presence test publishes through and reads from this one Self, so a value one test
        /// publishes stays for the next; that is why each test publishes its starting availability
        /// first.
        /// </summary>
        private static readonly Self Self = LyncClient.GetClient(false).Self;

        /// <summary>
        /// The callback and state are null, and the tests read right after this returns without
        /// waiting, so their assertions hold only if the publication takes effect before
        /// BeginPublishContactInformation returns.
        /// </summary>
        private static void publish(ContactAvailability availability, string note)
        {
            Self.BeginPublishContactInformation(new Dictionary<PublishableContactInformationType, object>
            {
                { PublishableContactInformationType.Availability, availability },
                { PublishableContactInformationType.PersonalNote, note }
            }, null, null);
        }

        private static object read(ContactInformationType type)
        {
            return Self.Contact.GetContactInformation(type);
        }

        // The engine reports the client's state and follows the user's availability.
        [Fact]
        public void Init_ReportsTheSignedInClient_AndFollowsTheAvailability()
        {
            var states = new List<ClientState>();
            var availabilities = new List<ContactAvailability>();
            // Disconnect comes before subscribing so the publication at the next step is not
            // reported by an engine still attached from an earlier test; otherwise the expected
            // list would be Free, Free, DoNotDisturb instead of Free, DoNotDisturb.
            LyncEngine.Instance.Disconnect();
            LyncEngine.Instance.LyncClientStateChanged += states.Add;
            LyncEngine.Instance.LyncClientAvailabilityChanged += availabilities.Add;
            publish(ContactAvailability.Free, "");

            Assert.True(LyncEngine.Instance.Init());
            publish(ContactAvailability.DoNotDisturb, "");

            // The first Free is expected from Init reporting the availability already published;
            // DoNotDisturb comes from the publication after Init.
            Assert.Equal(new[] { ClientState.SignedIn }, states.ToArray());
            Assert.Equal(new[] { ContactAvailability.Free, ContactAvailability.DoNotDisturb }, availabilities.ToArray());
            LyncEngine.Instance.Disconnect();
        }

        [Fact]
        public void InCall_PublishesBusyWithTheNote_AndIdlePutsBackWhatWasThere()
        {
            Assert.True(LyncEngine.Instance.Init());
            publish(ContactAvailability.Free, "at my desk");

            LyncEngine.Instance.PublishInCall();
            Assert.Equal(ContactAvailability.Busy, read(ContactInformationType.Availability));
            Assert.Equal(Language.Lync_Statut_Note, read(ContactInformationType.PersonalNote));

            // PublishIdle is expected to put back what was there before PublishInCall: Free and
            // "at my desk" here, not the Busy and Lync_Statut_Note that PublishInCall set.
            LyncEngine.Instance.PublishIdle();
            Assert.Equal(ContactAvailability.Free, read(ContactInformationType.Availability));
            Assert.Equal("at my desk", read(ContactInformationType.PersonalNote));
        }

        [Fact]
        public void Idle_KeepsAnAvailabilityTheUserChangedDuringTheCall()
        {
            Assert.True(LyncEngine.Instance.Init());
            publish(ContactAvailability.Free, "");

            LyncEngine.Instance.PublishInCall();
            // The user changes availability and note while in call; the test expects PublishIdle
            // to leave this Away and "back soon" rather than restore Free and the empty note.
            publish(ContactAvailability.Away, "back soon");
            LyncEngine.Instance.PublishIdle();

            Assert.Equal(ContactAvailability.Away, read(ContactInformationType.Availability));
            Assert.Equal("back soon", read(ContactInformationType.PersonalNote));
        }

        [Fact]
        public void Publish_WithoutAClient_LeavesThePresenceAlone()
        {
            publish(ContactAvailability.Free, "");
            // With the engine disconnected, neither PublishInCall nor PublishIdle may change the
            // Free published just before.
            LyncEngine.Instance.Disconnect();

            LyncEngine.Instance.PublishInCall();
            LyncEngine.Instance.PublishIdle();

            Assert.Equal(ContactAvailability.Free, read(ContactInformationType.Availability));
        }

        // The contact cache is rebuilt on each change of a contact, and follows each contact once.
        [Fact]
        public void ContactCache_FollowsEachContactOnce_AcrossRebuilds()
        {
            IList<Microsoft.Lync.Model.Group.Group> groups = LyncClient.GetClient(false).ContactManager.Groups;
            // Putting Self's contact in the first group puts it in the engine's contact cache; the
            // finally block takes it out again so a failed assertion does not leave it there for
            // other tests.
            groups[0].Add(Self.Contact);
            try
            {
                Assert.True(LyncEngine.Instance.Init());
                // The result is unused; the call is made for its effect on the contact cache
                // before the two publications change the contact twice.
                LyncEngine.Instance.GetSelectedContact("nobody");
                publish(ContactAvailability.Free, "one");
                publish(ContactAvailability.Free, "two");

                var changed = (Delegate)typeof(Contact).GetField("ContactInformationChanged", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Self.Contact);
                Assert.Single(changed.GetInvocationList(), d => d.Method.Name == "contact_ContactInformationChanged");
            }
            finally
            {
                groups[0].Remove(Self.Contact);
                LyncEngine.Instance.Disconnect();
            }
        }
    }

    // The call window docks the chat that is started with a participant.
    public class DockingTests
    {
        [Fact]
        public void NewChat_IsDockedOnceTheContactJoinsIt()
        {
            LyncClient client = LyncClient.GetClient(false);
            var docking = new DockingConversationViewModel();
            int added = 0;
            docking.ConversationAddedEvent += (sender, e) => added++;
            docking.Init("dock@example.com");

            // Init takes the address without the sip: prefix, while the contact is looked up with
            // it. The count is checked after Unregister, so ConversationAddedEvent must already
            // have been raised while AddConversation ran.
            client.ConversationManager.AddConversation(client.ContactManager.GetContactByUri("sip:dock@example.com"));
            docking.Unregister();

            Assert.Equal(1, added);
        }
    }

    // Settings and language.
    [Collection("Culture")]
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own new directory under
        /// the temporary path.
        /// </summary>
        private readonly string _file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "TWS.xml");
        private readonly FieldInfo _xmlFile = typeof(CSettings).GetField("xmlFile", BindingFlags.NonPublic | BindingFlags.Static);
        private readonly object _userFile;
        /// <summary>
        /// Saved before any test changes it. Dispose sets both CurrentCulture and CurrentUICulture
        /// to this UI culture.
        /// </summary>
        private readonly CultureInfo _culture = Thread.CurrentThread.CurrentUICulture;

        public SettingsTests()
        {
            // Off the user's own settings file.
            _userFile = _xmlFile.GetValue(null);
            _xmlFile.SetValue(null, _file);
        }

        public void Dispose()
        {
            _xmlFile.SetValue(null, _userFile);
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = _culture;
            // The directory is deleted only when a test saved the file; ChangeCulture never saves,
            // so there is nothing to remove.
            if (File.Exists(_file))
                Directory.Delete(Path.GetDirectoryName(_file), true);
        }

        [Fact]
        public void Save_ThenLoad_GivesTheSameSettings_CountedAsUnchanged()
        {
            var settings = new CSettings { Server = "tws01", Username = "alice", Password = "secret", OpenInfocardOnClick = true, Culture = "fr-FR" };
            // Each value set here is expected to differ from a new CSettings, so MustSave and
            // MustRestart are both true before Save; after Load, both are expected false.
            Assert.True(settings.MustSave && settings.MustRestart);
            settings.Save();
            // The file must hold a Password element but not the password as typed, so Save writes
            // it in another form.
            Assert.DoesNotContain("secret", File.ReadAllText(_file));
            Assert.Contains("<Password>", File.ReadAllText(_file));

            CSettings loaded = CSettings.Load();
            // Comparing two object arrays checks all five loaded values in one assertion.
            Assert.Equal(new object[] { "tws01", "alice", "secret", true, "fr-FR" },
                new object[] { loaded.Server, loaded.Username, loaded.Password, loaded.OpenInfocardOnClick, loaded.Culture });
            Assert.False(loaded.MustSave);
            Assert.False(loaded.MustRestart);

            // A file that holds the password in clear, as older ones do, still gives it.
            File.WriteAllText(_file, Regex.Replace(File.ReadAllText(_file), "<Password>[^<]*</Password>", "<Password>secret</Password>"));
            Assert.Equal("secret", CSettings.Load().Password);
        }

        [Fact]
        public void ChangeCulture_SwitchesTheTexts_AndFallsBackToEnglish()
        {
            LangHelper.ChangeCulture("fr-FR");
            Assert.Equal("Quitter", LangHelper.GetString("NotifyIcon_Quit"));

            // Both the "System" setting and de-DE, which has no texts of its own here, are
            // expected to end on en-US, in the thread's UI culture and in
            // LangHelper.CurrentCulture alike.
            foreach (string other in new[] { "System", "de-DE" })
            {
                LangHelper.ChangeCulture(other);
                Assert.Equal("en-US", Thread.CurrentThread.CurrentUICulture.Name);
                Assert.Equal("en-US", LangHelper.CurrentCulture);
                Assert.Equal("Quit", LangHelper.GetString("NotifyIcon_Quit"));
            }
        }
    }

    // The version check against the TWS stand-in.
    [Collection("TWS")]
    public class VersionTests
    {
        private readonly TwsServerFixture _fixture;

        public VersionTests(TwsServerFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void CheckVersion_AcceptsTheServerBuild4_2()
        {
            var version = new CVersion();
            using (var manager = _fixture.NewManager())
                Assert.True(version.CheckVersion(manager));
            Assert.Equal("4.2.1.0", version.Build_TwsServer);
        }
    }

    // The TWS events stay readable by the controller's XmlSerializer.
    public class GenericEventSerializerTests
    {
        [Fact]
        public void CallEvent_SurvivesTheRoundTrip()
        {
            var serializer = new CGenericEventSerializer();
            var call = new CGenericEvent
            {
                m_device = "201",
                m_CCos = new[] { new CGenericCCo { m_ccoId = "7", m_Connections = new[] { new CGenericConnection {
                    m_connectionId = "8", m_currentState = EConnectionState.delivered, m_connectionDirection = EConnectionDirection.in_,
                    m_Users = new[] { new CGenericUser { Firstname = "Bob", m_publicUserNumber = "202" } } } } } }
            };

            // serializeGenericEventFromObject gives bytes and deserializeXmlToGenericEvent takes a
            // string, so the UTF-8 decoding between them is part of the round trip under test.
            CGenericEvent read = serializer.deserializeXmlToGenericEvent(Encoding.UTF8.GetString(serializer.serializeGenericEventFromObject(call)));

            CGenericConnection connection = read.m_CCos[0].m_Connections[0];
            Assert.Equal("7", read.m_CCos[0].m_ccoId);
            Assert.Equal(EConnectionState.delivered, connection.m_currentState);
            Assert.Equal(EConnectionDirection.in_, connection.m_connectionDirection);
            // Reads down to the nested CGenericUser, so the check covers the call, its connection
            // and the other party's number in one event.
            Assert.Equal("202", connection.m_Users[0].m_publicUserNumber);
        }
    }
}
