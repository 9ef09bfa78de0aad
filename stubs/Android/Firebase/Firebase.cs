// Stand-in for Firebase (Firebase.Iid, Firebase.Messaging): a token made on first use and the messaging service
// the stand-in platform delivers push messages to (AndroidPlatform.DeliverPush).
using System;
using System.Collections.Generic;
using System.IO;
using Android.App;

namespace Firebase.Iid
{
    public class FirebaseInstanceId : Java.Lang.Object
    {
        private static readonly FirebaseInstanceId _instance = new FirebaseInstanceId();
        private readonly object _lock = new object();

        private FirebaseInstanceId() { }

        public static FirebaseInstanceId Instance => _instance;

        private static string TokenFile => Path.Combine(AndroidPlatform.FolderOf("files"), "firebase_token");

        /// <summary>This install's registration token: made on first use and kept in the data folder (null after DeleteToken
        /// while auto-init is off).</summary>
        public string Token
        {
            get
            {
                lock (_lock)
                {
                    if (File.Exists(TokenFile))
                        return File.ReadAllText(TokenFile);
                    if (!Messaging.FirebaseMessaging.Instance.AutoInitEnabled)
                        return null;
                    var token = Guid.NewGuid().ToString("N") + ":APA91b" + Guid.NewGuid().ToString("N");
                    File.WriteAllText(TokenFile, token);
                    return token;
                }
            }
        }

        public void DeleteToken(string authorizedEntity, string scope)
        {
            lock (_lock)
            {
                if (File.Exists(TokenFile))
                    File.Delete(TokenFile);
            }
        }

    }
}

namespace Firebase.Messaging
{
    public class FirebaseMessaging : Java.Lang.Object
    {
        private FirebaseMessaging() { }

        public static FirebaseMessaging Instance { get; } = new FirebaseMessaging();

        public bool AutoInitEnabled { get; set; } = true;
    }

    public class FirebaseMessagingService : Service
    {
        public virtual void OnNewToken(string token) { }

        public virtual void OnMessageReceived(RemoteMessage message) { }
    }

    public class RemoteMessage : Java.Lang.Object
    {
        /// <summary>Stand-in: a message carrying the given data (what the host and tests push).</summary>
        public RemoteMessage(IDictionary<string, string> data)
        {
            Data = new Dictionary<string, string>(data ?? new Dictionary<string, string>());
        }

        public IDictionary<string, string> Data { get; }
    }
}
