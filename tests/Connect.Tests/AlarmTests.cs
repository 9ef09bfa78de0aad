/*
 * Exercises the app's alarm features end to end through the host, against the farm server started
 * by the shared fixture. Each test drives the app with text commands and asserts on the printed
 * screen dump, notification text or control states. The constructor restarts the server before
 * every test, so that an alarm acknowledged in one test is back unacknowledged in the next.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace Connect.Tests
{
    public class AlarmTests : HostTestBase
    {
        private const string PushedAlarm = "alarm={\"text\":\"Yaw misalignment\",\"time\":1765640000000,\"code\":2040,\"comment\":\"\",\"targetName\":\"WTG 02\",\"targetId\":1102}";

        /// <summary>
        /// The base constructor has already started the server; stopping and starting it again
        /// reloads the farm file, which throws away acknowledgements left in memory by an earlier
        /// test.
        /// </summary>
        public AlarmTests(WebServiceFixture server) : base(server)
        {
            Server.Stop();
            Server.Start();
        }

        [Fact]
        public void TurbineAlarmList_AcknowledgeWithAComment_ShowsItAcknowledged()
        {
            LogIn();
            OpenMenuDownToTurbines();
            // Toggles from Sites to alarms and picks drawer entry 4, which leads to the alarm list
            // for WTG 02 with two alarms; ui_yuvarlak_kirmizi marks an unacknowledged one.
            var list = Run("click sitesAlarmsToggleButton", "item drawerList 4", "wait 3", "screen");
            Assert.Contains("== AlarmActivity \"Dune Park-WTG 02\"", list);
            Assert.Contains("[0] WTG 02 | Count:2", list);
            Assert.Contains("ui_yuvarlak_kirmizi | ", list);
            Assert.Contains("| 1012 | Pitch system fault", list);

            // Opens the pinned alarm, goes back and opens it again, so the acknowledgement below
            // also covers a screen that was reached a second time.
            Assert.Contains("alarmCode TextView \"1012\"", Run("item pinnedlist 1", "wait 1", "screen"));
            Assert.Contains("[0] WTG 02 | Count:2", Run("back", "wait 2", "screen"));
            Run("item pinnedlist 1", "wait 1");

            // After the acknowledgement with a comment, the list is shown again without the
            // unacknowledged marker.
            var after = Run("type textArea reset the pitch", "click AcknowledgeBtn", "wait 3", "screen");
            Assert.Contains("pinnedlist", after);
            Assert.DoesNotContain("ui_yuvarlak_kirmizi", after);
        }

        [Fact]
        public void PushedAlarm_OpensItsAcknowledgeScreen_AfterARestart()
        {
            // Ticks the box named check before logging in, then restarts the app on the same data
            // folder, so the pushed alarm reaches an app that has not logged in during this run.
            Run("type web " + Server.Address, "type userBox operator", "type passBox wind", "check check", "click loginButton", "wait 3");
            Restart();

            var screen = Run("wait 3", "push " + PushedAlarm, "notification", "wait 3", "screen");
            Assert.Contains("notification: Connect - WTG 02:Yaw misalignment", screen);
            Assert.Contains("== AlarmActivity", screen);
            Assert.Contains("alarmText TextView \"Yaw misalignment\"", screen);

            // 2040 is acknowledged in the farm already.
            Assert.Contains("Alarm cannot be acknowledged", Run("click AcknowledgeBtn", "wait 2", "screen"));
        }

        [Fact]
        public void SiteAlarmPage_AfterAReconnect_ShowsOnlyTheAlarmsLeft()
        {
            LogIn();
            // Takes the "#N" handle of the SmartViewPager from the screen dump, for the page
            // command.
            var pager = Regex.Match(Run("screen"), "(#\\d+) SmartViewPager").Groups[1].Value;
            Assert.Contains("txtText2 TextView \"Yaw misalignment\"", Run("page " + pager + " 2", "wait 3", "screen"));

            // The service comes back without the acknowledged alarm.
            Server.Stop();
            Run("wait 8");
            // The pattern removes the farm's JSON object for code 2040 together with its leading
            // comma. It matches only when that object is not first in its list and contains no
            // nested braces.
            RestartServerWithFarm(",\\s*\\{ \"code\": 2040[^}]*\\}", "");
            // Twelve seconds leave the app time to reconnect to the restarted server and reload
            // the site's alarms.
            var screen = Run("wait 12", "screen");

            Assert.Contains("txtText TextView \"Pitch system fault\"", screen);
            Assert.DoesNotContain("Yaw misalignment", screen);
        }

        [Fact]
        public void PushedMessage_IsShown()
        {
            LogIn();

            var screen = Run("push message={\"text\":\"Maintenance at noon\"}", "notification", "wait 2", "screen");

            Assert.Contains("notificationMessage TextView \"Maintenance at noon\"", screen);
        }

        [Fact]
        public void Viewer_HasNoAlarmPagesAndNoToggle()
        {
            LogIn("viewer", "view");

            var screen = Run("menu home", "screen");

            // A viewer still sees the toggle, but it is checked on Sites and disabled, and the
            // pager holds three pages.
            Assert.Contains("sitesAlarmsToggleButton ToggleButton \"Sites\" [x] (disabled)", screen);
            Assert.Contains("(page 0 of 3)", screen);
        }
    }
}
