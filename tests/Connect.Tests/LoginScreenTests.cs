/*
 * Drives the app's login screen through the host harness's text commands and checks the dumped
 * screen text. A valid login must reach the site view with live values, while an empty or wrong
 * password must show a message and leave the operator on login.
 */
using WebService;
using Xunit;

namespace Connect.Tests
{
    public class LoginScreenTests : HostTestBase
    {
        public LoginScreenTests(WebServiceFixture server) : base(server)
        {
        }

        [Fact]
        public void OperatorLogsIn_AndSeesTheSiteViewWithLiveValues()
        {
            Assert.StartsWith("== LoginActivity", Run("screen"));

            LogIn();
            var screen = Run("screen");

            Assert.StartsWith("== MainActivity \"Your sites: 2\"", screen);
            Assert.Contains("textSite TextView \"North Coast\"", screen);
            Assert.Contains("textTotalProduction TextView \"55.20\"", screen);
            Assert.Contains("textPowerTitle TextView \"Power, MW\"", screen);
            Assert.Contains("powerProgressBar CustomProgressBar \"4.41\"", screen);
        }

        [Fact]
        public void EmptyOrWrongPassword_ShowsTheMessageAndStaysOnLogin()
        {
            // The login output and the following screen dump are joined, so one string holds both
            // the message and the activity name.
            var empty = LogIn(password: string.Empty) + Run("screen");
            Assert.Contains("User name or password not specified", empty);
            Assert.Contains("== LoginActivity", empty);

            // The positive button first closes the dialog left by the empty-password attempt.
            var wrong = Run("dialog positive") + LogIn(password: "gale") + Run("screen");
            Assert.Contains(FarmServer.InvalidLogin, wrong);
            Assert.DoesNotContain("MainActivity", wrong);
        }
    }
}
