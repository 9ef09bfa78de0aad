/*
 * Covers app-wide behaviour through the host harness: a preference that survives a restart and
 * steers notifications, the About screen, logout for two accounts, a crash log offered at the next
 * start, reconnection after the server stops, and recovery from an unhandled exception. Restart
 * and Server.Stop/Start let the tests check state across app restarts and server outages.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using Android.App;
using QuavaRel.MiScoutApp.Core.Communication;
using Xunit;

namespace Connect.Tests
{
    public class SettingsLogoutTests : HostTestBase
    {
        public SettingsLogoutTests(WebServiceFixture server) : base(server)
        {
        }

        [Fact]
        public void ChangedPreference_IsKeptAcrossARestart_AndUsedByTheNextNotification()
        {
            LogIn();
            Assert.Contains("CheckBox \"Notify by sound\" [ ]", Run("menu home", "item drawerList 1", "wait 2", "screen"));
            // Ticking sound_pref and going back stores the preference that the app reads again
            // after the Restart below.
            Run("check sound_pref", "back", "wait 1");

            Restart();
            LogIn();
            var settings = Run("menu home", "item drawerList 1", "wait 2", "screen");
            Assert.Contains("CheckBox \"Notify by sound\" [x]", settings);
            Assert.Contains("CheckBox \"Notify by vibration\" [ ]", settings);

            // The pushed message is JSON; the "[sound]" mark in the notification shows the saved
            // preference in use.
            var notification = Run("push message={\"text\":\"Storm warning\"}");
            Assert.Contains("notification: Connect - Storm warning [sound]", notification);
        }

        [Fact]
        public void About_ShowsTheVersion_AndTheUpArrowClosesIt()
        {
            LogIn();

            Assert.Contains("aboutScreenVersionInfo TextView \"Version 1.0\"", Run("menu home", "item drawerList 2", "wait 2", "screen"));
            Assert.Contains("-> MainActivity", Run("menu home", "wait 1"));
        }

        [Theory]
        [InlineData("operator", "wind")]
        [InlineData("viewer", "view")]
        public void Logout_ReturnsToLoginWithoutPassword_AndTheServerRefusesTheSession(string user, string password)
        {
            // Logs in by hand with "Remember password" ticked, so the test can check that logout
            // clears the password anyway.
            Run("type web " + Server.Address, "type userBox " + user, "type passBox " + password, "check check", "click loginButton", "wait 3");
            // The session id is read before logout so the server can be asked about it afterwards.
            var session = ConnectionManager.Instance.SessionId;

            // Drawer row 3 is the logout entry.
            Run("menu home", "item drawerList 3", "wait 3");
            // The remembered password is cleared in the same preferences that the login screen reads.
            var login = Restart();

            Assert.Contains("web EditText \"" + Server.Address + "\"", login);
            Assert.Contains("userBox EditText \"" + user + "\"", login);
            Assert.Contains("passBox EditText (hint:", login);
            Assert.Contains("check CheckBox \"Remember password\" [ ]", login);
            using (var client = new HttpClient())
            {
                // The server's check endpoint must answer 401 Unauthorized for the old session id,
                // which shows the logout also ended the session on the server.
                var check = client.GetAsync("http://" + Server.Address + "/webservice/api/associate.json/check?AssocID=" + session).Result;
                Assert.Equal(HttpStatusCode.Unauthorized, check.StatusCode);
            }
        }

        [Fact]
        public void CrashLog_IsOfferedOnceAtTheNextStart_AndSentByMail()
        {
            // Places a log with an exception entry in the app's files directory before the next
            // start.
            var log = Path.Combine(Application.DataDirectory, "files", "CaldazaLog.txt");
            Directory.CreateDirectory(Path.GetDirectoryName(log));
            File.WriteAllText(log, "======Exception=======\nSystem.InvalidOperationException: broken\n");

            Assert.Contains("dialog \"Log\"", Restart());
            var mail = Run("dialog positive");

            Assert.Contains("chooser", mail);
            Assert.Contains("System.InvalidOperationException: broken", mail);
            // No dialog on the second restart shows that the log is offered only once.
            Assert.DoesNotContain("dialog \"Log\"", Restart());
        }

        [Fact]
        public void LostConnection_ShowsTheReconnectDialog_AndResumesWhenTheServiceIsBack()
        {
            LogIn();

            // Stopping the server under a logged-in app must bring up the reconnect dialog. Start
            // then brings up a fresh server on the same port, so the app resumes and shows the
            // same 4.41 power.
            Server.Stop();
            Assert.Contains("Reconnection attempt", Run("wait 8", "screen"));
            Server.Start();
            var screen = Run("wait 12", "screen");

            Assert.DoesNotContain("dialog", screen);
            Assert.Contains("powerProgressBar CustomProgressBar \"4.41\"", screen);

            // Lost again: cancelling the dialog shown once more still returns to the login screen.
            Server.Stop();
            Assert.Contains("Reconnection attempt", Run("wait 8", "screen"));
            Assert.Contains("-> LoginActivity", Run("dialog cancel", "wait 2"));
        }

        [Fact]
        public void Crash_RestartsAtTheLoginScreen()
        {
            LogIn();

            // The exception is thrown inside the app's platform, and the app must come back at the
            // login screen.
            AndroidPlatform.Invoke(() => throw new InvalidOperationException("broken"));

            Assert.Contains("== LoginActivity", Run("wait 2", "screen"));
        }
    }
}
