// Test fixture: runs the SCADA web-service stand-in in-process and stands in for the platform layer of the core.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using QuavaRel.MiScoutApp.Core;
using WebService;
using Xunit;

namespace Connect.Tests
{
    /// <summary>
    /// Shared by every test that talks to the server through the core's singletons; such tests join
    /// [Collection(WebServiceCollection.Name)] so they never run at the same time.
    /// </summary>
    [CollectionDefinition(Name)]
    public class WebServiceCollection : ICollectionFixture<WebServiceFixture>
    {
        public const string Name = "WebService";
    }

    public sealed class WebServiceFixture : IDisposable
    {
        public WebServiceFixture()
        {
            Server = FarmServer.Start("http://127.0.0.1:0");
            Port = new Uri(Server.Urls.First()).Port;
        }

        public WebApplication Server { get; private set; }

        public int Port { get; }

        /// <summary>
        /// What a user types at login: "127.0.0.1:port".
        /// </summary>
        public string Address => "127.0.0.1:" + Port;

        /// <summary>
        /// Stops the server; Start brings a fresh one (state from farm.json) up on the same port.
        /// </summary>
        public void Stop()
        {
            if (Server == null)
                return;
            // Off the calling thread, whose synchronization context may be the stopped app's main-thread queue.
            Task.Run(async () =>
            {
                await Server.StopAsync();
                await Server.DisposeAsync();
            }).Wait();
            Server = null;
        }

        /// <summary>
        /// Starts the server unless it runs; farmPath, when given, replaces farm.json.
        /// </summary>
        public void Start(string farmPath = null)
        {
            Server ??= Task.Run(() => FarmServer.Start("http://127.0.0.1:" + Port, farmPath)).Result;
        }

        public void Dispose()
        {
            Stop();
        }
    }

    /// <summary>
    /// The smallest platform layer: runs "main thread" work inline, keeps stored data in memory,
    /// logs nothing.
    /// </summary>
    internal sealed class TestCommonInterface : ICommonInterface, ILoger, IMessages
    {
        private readonly ConcurrentDictionary<string, string> _data = new ConcurrentDictionary<string, string>();

        public byte[] DeviceId => new byte[16];
        public bool IsIos => false;
        public int GetDevicePowerIndex => 0;
        public ILoger Loger => this;
        public IMessages Messages => this;

        public string Translate(string id) => id;
        public string GetFile(string name, string extension) => null;
        public void InvokeOnMainThread(Action action) => action();
        public void SetData(string fileKey, string entryKey, string data) => _data[fileKey + "/" + entryKey] = data;
        public string GetData(string fileKey, string entryKey) => _data.TryGetValue(fileKey + "/" + entryKey, out var data) ? data : null;
        public void DeleteKey(string fileKey, string entryKey) => _data.TryRemove(fileKey + "/" + entryKey, out _);

        public void WriteException(Exception exception, string error) { }
        public void WriteWarning(string sender, string text) { }
        public void WriteInfo(string text) { }
        public void WriteInfo(string sender, string text) { }

        public string LocaleID => "en-US";
        public string LoginCommunicationError => "Communication error";
        public string LoginConnectionError => "Connection error";
        public string UnknownException => "Unknown exception";
        public string AlarmCannotBeAcknowledged => "Alarm cannot be acknowledged";
        public string UserOrPasswordNotSpecified => "User or password not specified";
        public string WebserviceAddressNotSpecified => "Web service address not specified";
        public string Cancelled => "Cancelled";
        public string NoProductionData => "No production data";
    }
}
