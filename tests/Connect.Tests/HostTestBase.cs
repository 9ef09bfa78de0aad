// Test helper: the app started in the host program, against the web-service stand-in, with a fresh data folder.
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Android.App;
using AndroidHost;
using QuavaRel.MiScoutApp.Core.Communication;
using Xunit;

namespace Connect.Tests
{
    [Collection(WebServiceCollection.Name)]
    public abstract class HostTestBase : IDisposable
    {
        protected readonly WebServiceFixture Server;
        protected Host Host;
        private readonly string _dataDirectory = Path.Combine(Path.GetTempPath(), "connect-tests-" + Guid.NewGuid().ToString("N"));
        private bool _changedFarm;

        protected HostTestBase(WebServiceFixture server)
        {
            Server = server;
            Server.Start();
            Application.DataDirectory = _dataDirectory;
            Restart();
        }

        /// <summary>Starts the app again, as after quitting the host; the data folder stays.</summary>
        protected string Restart()
        {
            Host = new Host(typeof(connect.LoginActivity).Assembly);
            return Host.Start();
        }

        /// <summary>Runs the commands and returns all they printed.</summary>
        protected string Run(params string[] commands)
        {
            return string.Concat(commands.Select(Host.Execute));
        }

        protected string LogIn(string user = "operator", string password = "wind")
        {
            return Run("type web " + Server.Address, "type userBox " + user, "type passBox " + password, "click loginButton", "wait 3");
        }

        /// <summary>Opens the drawer and expands Park View, the first site and its first park.</summary>
        protected string OpenMenuDownToTurbines()
        {
            return Run("menu home", "item drawerList 0", "wait 1", "click arrowDown 1", "wait 1", "click arrowDown 2", "wait 1", "screen");
        }

        /// <summary>
        /// Stops the server and starts it again on farm.json with each match of pattern replaced;
        /// the next test starts from farm.json again.
        /// </summary>
        protected void RestartServerWithFarm(string pattern, string replacement)
        {
            var farm = Path.Combine(_dataDirectory, "farm.json");
            Directory.CreateDirectory(_dataDirectory);
            File.WriteAllText(farm, Regex.Replace(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "farm.json")), pattern, replacement));
            Server.Stop();
            Server.Start(farm);
            _changedFarm = true;
        }

        public void Dispose()
        {
            if (_changedFarm)
                Server.Stop();
            ConnectionManager.Instance.Logout();
            AndroidPlatform.Reset();
            try
            {
                Directory.Delete(_dataDirectory, true);
            }
            catch (IOException)
            {
                // A background write of the logout may still be under way; the folder is a temporary one.
            }
        }
    }
}
