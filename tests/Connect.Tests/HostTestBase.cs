// Test helper: the app started in the host program, against the web-service stand-in, with a fresh data folder.
using System;
using System.IO;
using System.Linq;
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

        public void Dispose()
        {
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
