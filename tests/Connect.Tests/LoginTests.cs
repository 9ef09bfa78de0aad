/*
 * Calls the core's ConnectionManager directly, without the app's screens, against the in-process
 * farm server. A valid login must allow alarms, fill the tree holder with two sites and deliver
 * live values for each site. A wrong password must fail with the server's own message. The class
 * shares the core's singletons, so it belongs to the web-service collection and logs out in a
 * finally block.
 */
using System;
using System.Threading.Tasks;
using QuavaRel.MiScoutApp.Core;
using QuavaRel.MiScoutApp.Core.Communication;
using QuavaRel.MiScoutApp.Core.Holders;
using QuavaRel.MiScoutApp.Core.Holders.Results;
using WebService;
using Xunit;

namespace Connect.Tests
{
    [Collection(WebServiceCollection.Name)]
    public class LoginTests
    {
        private readonly WebServiceFixture _server;

        public LoginTests(WebServiceFixture server)
        {
            // xUnit builds a new instance for each test, so every test sets the core's platform
            // layer to a fresh in-memory TestCommonInterface.
            _server = server;
            // The host tests of the same collection hand the core the app's own platform layer.
            CommonSingleton.Init(new TestCommonInterface());
        }

        [Fact]
        public async Task OperatorLogsIn_GetsAlarmsPermissionTwoSitesAndLiveValues()
        {
            try
            {
                var result = await ConnectionManager.Instance.ConnectAndLogin(_server.Address, "operator", "wind", false, false, false);

                Assert.True(result.Succeeded, result.ExceptionMessage);
                Assert.True(result.AlarmsAllowed);
                var tree = DataHolderSingleton.Instance.TreeHolderProp;
                Assert.Equal(2, tree.Sites.Length);

                // Only the first live-data event is taken; each site must then have its own values
                // in it.
                var live = await LoadOnceAsync(tree.SiteLiveDataLoader);
                Assert.Equal(LiveDataLoader.LiveDownloadingResult.Done, live.Result);
                foreach (var site in tree.Sites)
                {
                    var values = live.GetResultByTarget(site.Id);
                    Assert.NotNull(values);
                    Assert.NotNull(values.WindSpeed);
                    Assert.NotNull(values.Power);
                    Assert.True(values.ProductionToday > 0);
                    Assert.NotEmpty(values.TurbineStatusDetailedAggregated);
                }
            }
            finally
            {
                // Logging out even after a failed assertion keeps the session out of the next test
                // that uses the same singletons.
                ConnectionManager.Instance.Logout();
            }
        }

        [Fact]
        public async Task WrongPassword_FailsWithTheServersErrorText()
        {
            var result = await ConnectionManager.Instance.ConnectAndLogin(_server.Address, "operator", "wrong", false, false, false);

            Assert.False(result.Succeeded);
            // Equality with FarmServer.InvalidLogin shows that the core passes the server's error
            // text through unchanged.
            Assert.Equal(FarmServer.InvalidLogin, result.ExceptionMessage);
        }

        /// <summary>
        /// The first listener makes the loader subscribe and poll once; the handler is removed again.
        /// </summary>
        private static async Task<LiveDataEventArgs> LoadOnceAsync(LiveDataLoader loader)
        {
            // RunContinuationsAsynchronously keeps the awaiting code from running inline on the
            // thread that raises the loader's event.
            var received = new TaskCompletionSource<LiveDataEventArgs>(TaskCreationOptions.RunContinuationsAsynchronously);
            // TrySetResult quietly ignores later events, because only the first result is used.
            EventHandler<LiveDataEventArgs> handler = (sender, args) => received.TrySetResult(args);
            loader.AddHandler(handler);
            try
            {
                // Racing against a 20-second delay makes the test fail instead of hanging when the
                // loader never raises the event.
                var done = await Task.WhenAny(received.Task, Task.Delay(TimeSpan.FromSeconds(20)));
                Assert.True(done == received.Task, "no live data event");
                // Result cannot block here: the race has already shown that received.Task is
                // complete.
                return received.Task.Result;
            }
            finally
            {
                loader.RemoveHandler(handler);
            }
        }
    }
}
