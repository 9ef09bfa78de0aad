/*
 * Keeps one shared session with a web service and routes JSON requests through it. ConnectAndLogin
 * turns the entered address into a base URL. It first tries a session id stored from an earlier
 * login, and runs a full login only if that fails. It then loads permissions and the data tree and
 * creates the global cancellation token. After that, GetDataAsync sends each request with
 * SessionId put into the URL by FormatString. When a request fails while connected, it schedules
 * on the main thread either a local logout or ReconnectToHost, which retries five times with
 * delays. Each state change goes through FireCurrentState, which pauses or resumes the data
 * holders and notifies the one registered callback.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using QuavaRel.MiScoutApp.Core.Calls;
using QuavaRel.MiScoutApp.Core.DataStructures;
using QuavaRel.MiScoutApp.Core.Exceptions;
using QuavaRel.MiScoutApp.Core.Holders;
using QuavaRel.MiScoutApp.Core.Utils;
using Newtonsoft.Json;

namespace QuavaRel.MiScoutApp.Core.Communication
{
    public class ConnectionManager
    {
        /// <summary>
        /// Connecting is used only for a first login. Reconnecting covers both the ReconnectToHost
        /// loop and logins made from it. Connected is set once a login or reconnect succeeds.
        /// Disconnected is set by logout, cancellation and failures.
        /// </summary>
        public enum ConnectionState
        {
            Disconnected,
            Connecting,
            Connected,
            Reconnecting
        }

        /// <summary>
        /// Storage key for the persisted session id. It is always used together with a GetUrlHash
        /// value, so each address and credential pair gets its own stored id.
        /// </summary>
        private const string _keyAssocId = "scadaAssocId";
        /// <summary>
        /// Raised from FireCurrentState only when the state is Connected and a callback is
        /// registered, because FireCurrentState returns before its switch when _callback is null.
        /// </summary>
        public event EventHandler ConnectionEstablished;

        private static ConnectionManager _instance;
        /// <summary>
        /// Created lazily on first access, without locking. Construction also installs the
        /// process-wide certificate validation callback.
        /// </summary>
        public static ConnectionManager Instance => _instance ?? (_instance = new ConnectionManager());

        /// <summary>
        /// Incremented on every GetDataAsync call. Its value only labels log lines.
        /// </summary>
        private int _requestId;
        private IConnectionCallback _callback;
        /// <summary>
        /// Answers whether the current SessionId is still logged in. It is used to validate a
        /// stored id at login and in reconnect attempts that need no relogin.
        /// </summary>
        private readonly DataHolderJsonImmutable<CheckLoggedInData> _checkLoggedInHolder
            = new DataHolderJsonImmutable<CheckLoggedInData>(WebApi.GetCheckLoggedInUri(), true);
        private const int _maxReconnectionNumber = 5;
        /// <summary>
        /// Normalized base URL with scheme and webservice suffix, set in ConnectAndLogin and
        /// prefixed to every path by FormatString. ClearAllSessionDataAndCancellAll does not reset
        /// it.
        /// </summary>
        private string _ipUrl;
        private readonly DataHolderJsonImmutable<AllowedPermissionsData> _permissionHolder
            =
            new DataHolderJsonImmutable<AllowedPermissionsData>
            (WebApi.GetPermissionURI(), true);

        /// <summary>
        /// Filled during login from _permissionHolder and exposed through Permissions. Its alarm
        /// and remote-command flags are copied into the LoginResult.
        /// </summary>
        private          AllowedPermissionsData permissions;
        /// <summary>
        /// Time in milliseconds of the last HTTP 200 response. A 401 received less than four
        /// minutes later is treated as an explicit logoff rather than an expired session.
        /// </summary>
        private          long                   _lastSuccessfulResponseTimestamp;
        /// <summary>
        /// Background logout request started by Logout. A fresh ConnectAndLogin awaits it first, so
        /// the old session's logout finishes before the new login begins.
        /// </summary>
        private          Task                   _logoutTask;
        /// <summary>
        /// Pending subscribe request. UnsubscribeForNotifications waits for it so an unsubscribe is
        /// not sent ahead of a subscribe still in flight.
        /// </summary>
        private          Task<string>           _notificationTask;
        private readonly HttpClient             _httpClient;

        /// <summary>
        /// Count of failed reconnect attempts. It is passed to the callback's Connecting so the UI
        /// can show progress, and is reset on success or clear.
        /// </summary>
        private int                                             _reconnectionNumber;
        /// <summary>
        /// Rebuilt on every ConnectAndLogin with a login URI that carries the current credentials
        /// and locale.
        /// </summary>
        private DataHolderJsonImmutable<LoginData> _loginJsonHolder;

        /// <summary>
        /// Token for normal data loading. It exists only after a successful login or reconnect and
        /// is cancelled and nulled by CancelAllLoadings; while it is null, GetDataAsync rejects
        /// requests not made with connecting set.
        /// </summary>
        private          CustomToken _cancellationTokenGlobal;

        /// <summary>
        /// Token of the most recent ConnectAndLogin call. CancelLogin cancels it, and reconnect
        /// checks without relogin reuse it.
        /// </summary>
        private CustomToken _cancellationTokenLogin;

        private ConnectionManager()
        {
            var httpClientHandler = new HttpClientHandler();
            _httpClient           = new HttpClient(httpClientHandler);
            // 25 seconds. The limit applies to every request made through _httpClient, including
            // the second attempt for tree requests.
            _httpClient.Timeout   = new TimeSpan(0, 0, 25);
            NotificationsEnabled  = true;
            // ServicePointManager is process-wide, so this callback decides certificate acceptance
            // for every connection in the app that uses it, not just this client.
            ServicePointManager.ServerCertificateValidationCallback =
                OnValidationCallback;
        }

        /// <summary>
        /// Accepts a certificate with no policy errors. When the only error is a chain error and a
        /// chain is supplied, it rebuilds the chain with online revocation checks on the whole
        /// chain, and the result of Build decides. Any other error, or a combination of errors, is
        /// rejected.
        /// </summary>
        public bool OnValidationCallback(object                sender,
                                         X509Certificate       certificate,
                                         X509Chain             chain,
                                         SslPolicyErrors sslpolicyErrors)
        {
            if (sslpolicyErrors == SslPolicyErrors.None)
            {
                return true;
            }

            if (sslpolicyErrors == SslPolicyErrors.RemoteCertificateChainErrors &&
                chain                    != null)
            {
                chain.ChainPolicy.RevocationFlag = X509RevocationFlag.EntireChain;
                chain.ChainPolicy.RevocationMode = X509RevocationMode.Online;
                return chain.Build((X509Certificate2) certificate);
            }

            return false;
        }


        /// <summary>
        /// Current session id. FormatString inserts it into every request URL;
        /// ClearAllSessionDataAndCancellAll leaves it unchanged.
        /// </summary>
        public string                   SessionId                        { get; set; }
        public string                   Ip                               { get; set; }
        /// <summary>
        /// Login, Password and Ip are kept so ReconnectToHost can log in again. They are set only
        /// by ConnectAndLogin and nulled by ClearAllSessionDataAndCancellAll.
        /// </summary>
        public string                   Login                            { get; private set; }
        public string                   Password                         { get; private set; }
        public ConnectionState CurrentConnectionState { get; private set; }

        public AllowedPermissionsData Permissions =>
            permissions;

        public bool NotificationsEnabled { get; set; }

        /// <summary>
        /// Passes the current SessionId as assocId, so the overload below uses the session id.
        /// </summary>
        public Task<AlarmSubscriptionResult> SubscribeForNotifications
            (string deviceId, string applicationId, string mobileOs)
        {
            return SubscribeForNotifications(deviceId, applicationId, mobileOs,
                                             SessionId);
        }

        /// <summary>
        /// Returns null without any request when neither id is available. Otherwise assocId takes
        /// priority over SessionId. The request task is kept in _notificationTask for
        /// UnsubscribeForNotifications, and failures propagate to the caller.
        /// </summary>
        public async Task<AlarmSubscriptionResult> SubscribeForNotifications
            (string deviceId, string applicationId, string mobileOs,
             string  assocId)
        {
            if (assocId == null && SessionId == null)
            {
                return null;
            }

            // assocId is tried first, so a caller-supplied id is used even while a different
            // SessionId is active.
            URIStruct uri =
                WebApi.GetSubscribeToAlarmNotificationURI(assocId ?? SessionId,
                                                          deviceId,
                                                          applicationId,
                                                          mobileOs);
            string url = FormatString(uri.URI);

            AlarmSubscriptionResult result = null;
            try
            {
                _notificationTask = _httpClient.GetStringAsync(url);
                result =
                    JsonConvert
                       .DeserializeObject<AlarmSubscriptionResult>
                            (await _notificationTask);
            }
            catch (Exception)
            {
                throw;
            }


            return result;
        }

        /// <summary>
        /// Passes the current SessionId as assocId for the overload below.
        /// </summary>
        public Task<AlarmSubscriptionResult> UnsubscribeForNotifications
            (string deviceId, string applicationId, string mobileOS)
        {
            return UnsubscribeForNotifications(deviceId, applicationId, mobileOS,
                                               SessionId);
        }

        /// <summary>
        /// Unlike subscribe, SessionId takes priority here and assocId is used only when SessionId
        /// is null. It waits for any pending subscribe, ignoring its failure, then sends the
        /// unsubscribe and returns the parsed answer.
        /// </summary>
        public async Task<AlarmSubscriptionResult> UnsubscribeForNotifications
            (string deviceId, string applicationId, string mobileOS,
             string  assocId)
        {
            URIStruct uri =
                WebApi.GetUnsubscribeToAlarmNotificationURI(SessionId ?? assocId,
                                                            deviceId,
                                                            applicationId,
                                                            mobileOS);
            // Throws a plain Exception when no base URL has been set yet by ConnectAndLogin.
            if (_ipUrl == null)
            {
                throw new Exception();
            }

            string url =
                FormatString(uri.URI);

            AlarmSubscriptionResult result = null;
            try
            {
                // A failed subscribe is ignored here so the unsubscribe is still attempted.
                if (_notificationTask != null)
                {
                    await _notificationTask;
                }
            }
            catch (Exception)
            {
            }

            // Cleared so later unsubscribes do not wait on the same task again.
            _notificationTask = null;
            try
            {
                result = JsonConvert
                        .DeserializeObject<AlarmSubscriptionResult>(await
                                                                        _httpClient
                                                                           .GetStringAsync(url));
            }
            catch (Exception)
            {
                throw;
            }

            return result;
        }

        /// <summary>
        /// Cancels only the phase that matches the flag. With relogin false it acts only while
        /// Connecting, and with relogin true only while Reconnecting. For example,
        /// CancelLogin(false) during Reconnecting returns without effect. When it does act, it
        /// cancels the login token, reports Disconnected, then clears session data.
        /// </summary>
        public void CancelLogin(bool relogin)
        {
            if (!relogin && CurrentConnectionState != ConnectionState.Connecting)
            {
                return;
            }

            if (relogin && CurrentConnectionState != ConnectionState.Reconnecting)
            {
                return;
            }

            // The token is nulled after cancelling, so a second call cannot cancel it again. A
            // later ConnectAndLogin creates a fresh one.
            if (_cancellationTokenLogin != null)
            {
                _cancellationTokenLogin.Cancel();
                _cancellationTokenLogin = null;
            }

            CurrentConnectionState = ConnectionState.Disconnected;
            FireCurrentState();
            ClearAllSessionDataAndCancellAll();
        }

        /// <summary>
        /// Guards _currentNotImportantRequests, which counts concurrent non-important requests
        /// across threads.
        /// </summary>
        private readonly object _lockNotImportantRequests = new object();
        private int             _currentNotImportantRequests;
        /// <summary>
        /// The check runs after the increment with &lt;=, so at most four non-important requests
        /// run at once. With four in flight, a fifth raises the count to 5, sees 5 &lt;= 5 and is
        /// rejected.
        /// </summary>
        private const int       _maxNotImportantReqeust = 5;

        /// <summary>
        /// Sends one request and returns the JSON body of a 200 response as T. Parse errors,
        /// unexpected status codes and cancellations are thrown as DataNotAvaible or
        /// RequestIsCancelledException. A 401, a 503, network errors and non-token cancellations
        /// fall through: unless connecting is set, they schedule logout or reconnect on the main
        /// thread, and always end in ConnectionNotAvaible. The connecting flag lets requests run
        /// before a global token exists.
        /// </summary>
        public async Task<T> GetDataAsync<T>(URIStruct  URI, bool important,
                                             CustomToken ctsParam,
                                             bool        connecting = false)
        {
            int requestId = _requestId;
            _requestId++;
            string requestDescription = URI.Description;
            bool   loginError         = false;
            bool   loggedOffExplicity = false;

            // Falls back to the global token when none is passed. ctsGlobal is a snapshot, so
            // later checks refer to the session that was active when the request started, even if
            // the field is replaced.
            CustomToken cts       = ctsParam ?? _cancellationTokenGlobal;
            CustomToken ctsGlobal = _cancellationTokenGlobal;

            // The URL is built from the base URL and SessionId as they are at call time.
            string url = FormatString(URI.URI);

            string fullRequestDescription = "ID" + requestId + " " +
                                            requestDescription;
            // Login operations skip the second cancellation check below, so a login response that
            // arrives after cancellation is still parsed and returned.
            bool loginOperation = URI.LoginOperation;
            try
            {
                HttpStatusCode resultStatusCode = HttpStatusCode.OK;

                bool shouldNotWork = false;
                lock (_lockNotImportantRequests)
                {
                    // The counter is incremented inside the try, so the finally block decrements
                    // it for every non-important request, including those rejected just below.
                    if (!important)
                    {
                        _currentNotImportantRequests++;
                        if (_maxNotImportantReqeust <=
                            _currentNotImportantRequests)
                        {
                            shouldNotWork = true;
                        }
                    }
                }

                // Outside login, a missing global token means no session is active, for example
                // after logout or before login has finished loading the tree.
                if (!connecting && ctsGlobal == null)
                {
                    throw
                        new DataNotAvaible
                            ("Cancellation token gloabal == null");
                }

                if (shouldNotWork)
                {
                    CommonSingleton.Loger.WriteInfo("ConnManager",
                                                    "FULL QUUE. " +
                                                    fullRequestDescription +
                                                    " FULL QUUE. Cancel request " +
                                                    _currentNotImportantRequests);
                    throw new
                        RequestIsCancelledException("Unimportant request is cancelled");
                }

                cts.ThrowIfCancellationRequested();
                HttpResponseMessage answer;
                // Tree requests race the first GET against a 5 second delay. If it has not
                // finished by then, it is cancelled and a second GET is sent with no token,
                // limited only by the 25 second client timeout.
                if (url.Contains("/tree?AssocID"))
                {
                    var treeCts = new System.Threading.CancellationTokenSource();
                    var getTask = _httpClient.GetAsync(url, treeCts.Token);
                    await Task.WhenAny(getTask, Task.Delay(5000));
                    if (!getTask.IsCompleted)
                    {
                        treeCts.Cancel();
                        answer = await _httpClient.GetAsync(url);
                    }
                    else
                    {
                        answer = getTask.Result;
                    }
                }
                else if (url.Contains("api/livedata.json/subscribe/dataclass"))
                {
                    var postUri = url.Substring(0, url.IndexOf('?'));
                    var postData = url.Substring(url.IndexOf('?') + 1);
                    var dict = new Dictionary<string, string>();
                    foreach (var keyValue in postData.Split('&'))
                    {
                        // A pair with no '=' throws here, and a repeated key throws in dict.Add. A
                        // query without AssocID throws at the lookup below. The general catch
                        // turns each of these into DataNotAvaible.
                        var key = keyValue.Substring(0, keyValue.IndexOf('='));
                        var value = keyValue.Substring(keyValue.IndexOf('=') + 1);
                        dict.Add(key, value);
                    }

                    postUri += "?AssocID=" + dict["AssocID"];
                    // Values are taken exactly as they appear in the URL text, and
                    // FormUrlEncodedContent encodes them for the body.
                    var req = new FormUrlEncodedContent(dict);
                    answer = await _httpClient.PostAsync(postUri, req).ConfigureAwait(false);
                }
                else
                {
                    // ConfigureAwait(false) lets the continuation run off the caller's context.
                    // That is why the reconnect handling below is passed to InvokeOnMainThread.
                    answer = await _httpClient.GetAsync(url).ConfigureAwait(false);
                }

                resultStatusCode = answer.StatusCode;
                string result = null;
                // Only a 200 body is read. Any other status leaves result null and goes to the
                // status switch.
                if (resultStatusCode == HttpStatusCode.OK)
                {
                    result = await answer.Content.ReadAsStringAsync().ConfigureAwait(false);
                    _lastSuccessfulResponseTimestamp =
                        TimeUtils.CurrentTimeMillis();
                }

                // Cancellation during the HTTP call is noticed only here, after the response has
                // arrived, and only for non-login requests.
                if (!loginOperation)
                {
                    cts.ThrowIfCancellationRequested();
                }

                if (result != null)
                {
                    T data;
                    try
                    {
                        data = JsonConvert.DeserializeObject<T>(result);
                    }
                    catch (Exception)
                    {
                        throw new
                            DataNotAvaible("Can not parse data");
                    }

                    return data;
                }

                // Only non-200 responses reach this point.
                switch (resultStatusCode)
                {
                    case HttpStatusCode.Unauthorized:
                        CommonSingleton.Loger.WriteWarning("ConnManager",
                                                           fullRequestDescription +
                                                           " NOT AUTORIZED ");
                        // If the last successful response was 3 minutes ago, the value is true and
                        // the session is logged out locally. If it was 10 minutes ago, it is false
                        // and a reconnect with relogin follows. If no request has ever succeeded,
                        // the timestamp is 0 and the value is false.
                        loggedOffExplicity =
                            TimeSpan.FromMilliseconds(TimeUtils.CurrentTimeMillis() -
                                                      _lastSuccessfulResponseTimestamp)
                                    .TotalMinutes <
                            4;
                        // Marks the failure as an authorization problem. It is passed on in
                        // ConnectionNotAvaible and tells ReconnectToHost whether to log in again.
                        loginError = true;
                        break;
                    // 503 clears both flags, so a reconnect uses only the logged-in check without
                    // relogin.
                    case HttpStatusCode.ServiceUnavailable:
                        CommonSingleton.Loger.WriteWarning("ConnManager",
                                                           fullRequestDescription +
                                                           " SERVICE NOT AVAIBLE ");
                        loggedOffExplicity = false;
                        loginError         = false;
                        break;
                    // Any other status fails just this request, with no reconnect.
                    default:
                        throw
                            new
                                DataNotAvaible("HTTP Status code : " + resultStatusCode);
                }
            }

            catch (HttpRequestException e)
            {
                // Network failures are logged and swallowed so control reaches the reconnect
                // scheduling and the final ConnectionNotAvaible.
                CommonSingleton.Loger.WriteWarning("ConnManager",
                                                   fullRequestDescription +
                                                   "HttpRequestException " +
                                                   e.Message);
            }
            catch (UriFormatException e)
            {
                // A malformed URL is not a connection problem, so it fails only this request.
                CommonSingleton.Loger.WriteWarning("ConnManager",
                                                   fullRequestDescription +
                                                   "UriFormatException " +
                                                   e.Message);
                throw
                    new
                        DataNotAvaible("Unknown exception : " + e.Message);
            }
            catch (DataNotAvaible e)
            {
                CommonSingleton.Loger.WriteWarning("ConnManager",
                                                   fullRequestDescription +
                                                   "DataNotAvaible " +
                                                   e.Message);
                throw;
            }
            catch (OperationCanceledException e)
            {
                // Token cancellations are told apart from other OperationCanceledException cases,
                // such as the HttpClient timeout, by comparing the message with
                // CustomToken.Message. Only token cancellations are rethrown; the others fall
                // through as connection loss.
                bool cancelled = e.Message ==
                                 CustomToken.Message;
                CommonSingleton.Loger.WriteWarning("ConnManager",
                                                   fullRequestDescription +
                                                   "OperationCanceledException IsCancellationRequested = " +
                                                   cancelled + ". " +
                                                   e.Message);
                if (cancelled)
                {
                    throw
                        new
                            RequestIsCancelledException("Task was cancelled");
                }
            }
            catch (RequestIsCancelledException c)
            {
                // Includes the full-queue rejection thrown above, which goes to the caller
                // unchanged.
                CommonSingleton.Loger.WriteWarning("ConnManager",
                                                   fullRequestDescription +
                                                   ". RequestIsCancelledException " +
                                                   c.Message);
                throw;
            }
            catch (WebException e)
            {
                // Treated like HttpRequestException: logged and treated as connection loss.
                CommonSingleton.Loger.WriteWarning("ConnManager",
                                                   fullRequestDescription +
                                                   ". WebException " +
                                                   e.Message);
            }
            catch (ConnectionNotAvaible)
            {
                // Listed before the general catch so this exception propagates as is instead of
                // being wrapped in DataNotAvaible.
                throw;
            }
            catch (Exception e)
            {
                if (e is WebException)
                {
                    CommonSingleton.Loger.WriteWarning("ConnManager",
                                                       fullRequestDescription +
                                                       ". WebException bugfix" +
                                                       e.Message);
                }
                else
                {
                    // Any exception not handled above, including the form parsing errors, is
                    // logged with its type and thrown as DataNotAvaible.
                    CommonSingleton.Loger.WriteWarning("ConnManager",
                                                       fullRequestDescription +
                                                       ". UNKNOWN Exception" +
                                                       e.GetType().FullName + " . " + e.Message);
                    throw
                        new
                            DataNotAvaible("UNKNOWN MESSAGE " + e.Message);
                }
            }
            finally
            {
                // Balances the increment made in the try block for non-important requests.
                lock (_lockNotImportantRequests)
                {
                    if (!important)
                    {
                        _currentNotImportantRequests--;
                    }
                }
            }

            // During login the caller handles failures, so nothing is scheduled and
            // ConnectionNotAvaible is thrown directly.
            if (!connecting)
            {
                // Runs on the main thread so state changes and callbacks happen there. It does
                // nothing if the request's token or the snapshot global token was cancelled or
                // null, so failures from a session that has already ended do not start a
                // reconnect.
                CommonSingleton.Instance.CommonInterface.InvokeOnMainThread(() =>
                                                                            {
                                                                                if
                                                                                    (cts
                                                                                        .IsCancellationRequested
                                                                                    )
                                                                                {
                                                                                    return;
                                                                                }

                                                                                if
                                                                                    (ctsGlobal ==
                                                                                     null)
                                                                                {
                                                                                    return;
                                                                                }

                                                                                if
                                                                                    (ctsGlobal
                                                                                        .IsCancellationRequested
                                                                                    )
                                                                                {
                                                                                    return;
                                                                                }

                                                                                CommonSingleton
                                                                                   .Loger
                                                                                   .WriteWarning
                                                                                        ("ConnManager",
                                                                                         "!!!!!!!!!!!!!!!!!! InvokeOnMainThread RECONNECT");
                                                                                // A recent 401 is taken as an explicit server
                                                                                // logoff, so the session is dropped without trying
                                                                                // to reconnect.
                                                                                if
                                                                                    (loggedOffExplicity
                                                                                    )
                                                                                {
                                                                                    CommonSingleton
                                                                                       .Loger
                                                                                       .WriteWarning
                                                                                            ("ConnManager",
                                                                                             "OBSOLETE ASSOCid. Logout...");
                                                                                    CurrentConnectionState
                                                                                        =
                                                                                        ConnectionState
                                                                                           .Disconnected;
                                                                                    ClearAllSessionDataAndCancellAll
                                                                                        ();
                                                                                    FireCurrentState
                                                                                        ();
                                                                                }
                                                                                else if
                                                                                (CurrentConnectionState ==
                                                                                 ConnectionState
                                                                                    .Connected)
                                                                                {
                                                                                    // Only a Connected manager starts reconnecting.
                                                                                    // ReconnectToHost sets Reconnecting before its first
                                                                                    // await, so other failures queued on the main thread
                                                                                    // afterwards find a different state and start no
                                                                                    // second loop.
                                                                                    CommonSingleton
                                                                                       .Loger
                                                                                       .WriteWarning
                                                                                            ("ConnManager",
                                                                                             " RECONNECT UITHREAD " +
                                                                                             fullRequestDescription);
                                                                                    // Cancels and nulls the global token first.
                                                                                    // Callbacks of other failed requests then see a
                                                                                    // cancelled snapshot and return early.
                                                                                    CancelAllLoadings
                                                                                        ();
                                                                                    ReconnectToHost
                                                                                        (loginError);
                                                                                }
                                                                            });
            }

            // Reached by every path that falls through. loginError is true only for a 401.
            throw new
                ConnectionNotAvaible("Connection not available", loginError);
        }

        /// <summary>
        /// The session values are copied first, because clearing session data nulls Login, Password
        /// and Ip. With onlyRequest true, local state is kept and only the server-side logout is
        /// sent, as ConnectAndLogin does when loading fails after login.
        /// </summary>
        public void Logout(bool onlyRequest = false)
        {
            CommonSingleton.Loger.WriteWarning("ConnManager", "LOGOUT");
            string tmpIpUrl   = _ipUrl;
            string tmpSessionId = SessionId;
            string tmpLogin   = Login;
            string tmpPassword   = Password;
            string tmpIp   = Ip;

            if (!onlyRequest)
            {
                CurrentConnectionState = ConnectionState.Disconnected;
                FireCurrentState();
                ClearAllSessionDataAndCancellAll();
            }

            // Runs in the background and swallows every error. The next fresh ConnectAndLogin
            // awaits this task before logging in.
            _logoutTask = Task.Run(async () =>
                                   {
                                       try
                                       {
                                           // Without a session id there is nothing to log out on
                                           // the server.
                                           if (tmpSessionId == null)
                                           {
                                               return;
                                           }

                                           // Uses the captured base URL, so a new login to a
                                           // different address does not change where this logout
                                           // is sent.
                                           string url =
                                               FormatString(WebApi
                                                               .GetLogoutURI
                                                                        (tmpSessionId)
                                                               .URI,
                                                            tmpIpUrl);
                                           string result =
                                               await _httpClient
                                                    .GetStringAsync(url);    
                                           // The stored session id is deleted only after the
                                           // logout request returned without throwing, and only if
                                           // the address and credentials needed to rebuild its key
                                           // are present.
                                           if (!string.IsNullOrEmpty(tmpIp) &&
                                               !string.IsNullOrEmpty(tmpLogin) && !string.IsNullOrEmpty(tmpPassword))
                                           {
                                               CommonSingleton.Instance
                                                              .CommonInterface
                                                              .DeleteKey
                                                                   (_keyAssocId,
                                                                    GetUrlHash(tmpIpUrl, tmpLogin, tmpPassword));
                                           }
                                           JsonConvert
                                              .DeserializeObject<LogoffResult
                                               >(result);
                                       }
                                       catch (Exception)
                                       {
                                       }
                                   });
        }

        /// <summary>
        /// Only one callback is held. Setting a new one replaces the previous one.
        /// </summary>
        public void SetConnectionCallback(IConnectionCallback callback)
        {
            _callback = callback;
        }

        /// <summary>
        /// Removes the callback only if it is the one registered, so an old subscriber's removal
        /// cannot drop a newer one.
        /// </summary>
        public void RemoveConnectionCallback(IConnectionCallback callback)
        {
            if (_callback == callback)
            {
                _callback = null;
            }
        }

        /// <summary>
        /// Cancels the global token, nulls it so GetDataAsync rejects new normal requests, and
        /// stops the data holders' loading.
        /// </summary>
        private void CancelAllLoadings()
        {
            if (_cancellationTokenGlobal != null)
            {
                _cancellationTokenGlobal.Cancel();
            }

            _cancellationTokenGlobal = null;
            DataHolderSingleton.Instance.CancelLoadings();
        }

        /// <summary>
        /// Validates input and builds the base URL. On a fresh login it waits for any pending
        /// logout, then tries the stored session id, and runs a full login only when that id is not
        /// accepted. Permissions and the tree are then loaded, unless reconnecting with loaders
        /// already set up. With checkAssocIdOnly, only the stored id is tried and error messages
        /// are null. Exceptions are turned into a LoginResult.
        /// </summary>
        public async Task<LoginResult> ConnectAndLogin(string ip, string login,
                                                       string password,
                                                       bool
                                                           checkAssocIdOnly,
                                                       bool preferSsl,
                                                       bool reconnecting)
        {
            // Each call gets its own token, so CancelLogin affects only the most recent login.
            var loginToken = new CustomToken();
            _cancellationTokenLogin = loginToken;
            LoginData result         = null;
            bool  allowAlarms           = false;
            bool  allowRemoteControls   = false;
            string assocId               = null;
            bool   loggedIn              = false;
            try
            {
                // When reconnecting, the state stays Reconnecting so the ReconnectToHost loop
                // keeps control.
                if (!reconnecting)
                {
                    CurrentConnectionState = ConnectionState.Connecting;
                    FireCurrentState();
                }

                // Missing input is reported by throwing DataNotAvaible, which the catch below
                // turns into a failed LoginResult with this message.
                if (string.IsNullOrEmpty(login) ||
                    string.IsNullOrEmpty(password))
                {
                    throw
                        new
                            DataNotAvaible(CommonSingleton.Instance
                                                          .CommonInterface
                                                          .Messages
                                                          .UserOrPasswordNotSpecified);
                }

                if (string.IsNullOrEmpty(ip))
                {
                    throw
                        new
                            DataNotAvaible(CommonSingleton.Instance
                                                          .CommonInterface
                                                          .Messages
                                                          .WebserviceAddressNotSpecified);
                }

                Ip       = ip;
                Login    = login;
                Password = password;

                _ipUrl = Ip;
                if (!_ipUrl.ToLower().EndsWith("webservice") &&
                    !_ipUrl.ToLower().EndsWith("webservice2"))
                {
                    _ipUrl = _ipUrl.TrimEnd('/') + "/webservice";
                }

                if (!_ipUrl.ToLower().StartsWith("http://") &&
                    !_ipUrl.ToLower().StartsWith("https://"))
                {
                    if (preferSsl)
                    {
                        _ipUrl = "https://" + _ipUrl;
                    }
                    else
                    {
                        _ipUrl = "http://" + _ipUrl;
                    }
                }

                // Copy of the base URL used to build the storage key for the session id.
                string ipUrlTmp = _ipUrl;
                URIStruct URI = WebApi.GetLoginURI(Login, Password,
                                                   CommonSingleton.Instance
                                                                  .CommonInterface
                                                                  .Messages
                                                                  .LocaleID);
                _loginJsonHolder =
                    new
                        DataHolderJsonImmutable<LoginData>(URI, true);

                // Only fresh logins wait for a pending logout, and its failure is ignored.
                // Awaiting a task that has already finished returns at once.
                if (!reconnecting)
                {
                    if (_logoutTask != null)
                    {
                        try
                        {
                            await _logoutTask;
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                bool loggedInByOldAssocId = false;
                // Reconnect attempts never reuse the stored id.
                if (!reconnecting)
                {
                    string oldAssocIdString =
                        CommonSingleton.Instance.CommonInterface.GetData(
                            _keyAssocId, GetUrlHash(ipUrlTmp, login, password));
                    CommonSingleton.Loger.WriteInfo("CONNMANager",
                                                    "oldAssocIdString = " +
                                                    (string.IsNullOrEmpty(oldAssocIdString) ? "empty" : "present"));
                    if (!string.IsNullOrEmpty(oldAssocIdString))
                    {
                        // SessionId is set before the check because FormatString inserts it into
                        // the check request's URL.
                        SessionId = oldAssocIdString;
                        _checkLoggedInHolder.Clear();
                        try
                        {
                            CheckLoggedInData r =
                                await
                                    _checkLoggedInHolder
                                       .GetNewData
                                            (true, loginToken);

                            if (loginToken.IsCancellationRequested)
                            {
                                throw
                                    new
                                        RequestIsCancelledException(CommonSingleton
                                                                   .Instance
                                                                   .CommonInterface
                                                                   .Messages
                                                                   .Cancelled);
                            }

                            if (r != null)
                            {
                                loggedInByOldAssocId = r.Result;
                            }
                        }
                        catch (ConnectionNotAvaible e)
                        {
                            // A 401 means the stored id has expired, so a full login follows.
                            // Other connection failures propagate to the outer catch and end the
                            // login. DataNotAvaible also falls through to a full login.
                            if (!e.LoginError)
                            {
                                throw;
                            }
                        }
                        catch (DataNotAvaible)
                        {
                            //Pass
                        }
                    }
                }

                CommonSingleton.Loger.WriteInfo("CONNMANAGER",
                                                "loggedInByOldAssocId = " +
                                                loggedInByOldAssocId);

                if (!loggedInByOldAssocId)
                {
                    // Returns directly without calling HandleReceivedJsonLoginResult, so no
                    // Connected or Disconnected state is reported from here.
                    if (checkAssocIdOnly)
                    {
                        return new LoginResult(false);
                    }

                    _loginJsonHolder.Clear();
                    result =
                        await
                            _loginJsonHolder
                               .GetNewData(true,
                                           loginToken);

                    if (result == null)
                    {
                        throw
                            new
                                DataNotAvaible("Can not parse login response");
                    }

                    // The server's error text becomes the message of the failed LoginResult.
                    if (result.Error != null)
                    {
                        throw new
                            DataNotAvaible(result.Error);
                    }

                    // The new id is stored under the address and credential key, so the next fresh
                    // login can try it first.
                    if (result.AssocID != null)
                    {
                        SessionId = result.AssocID;
                        assocId   = SessionId;
                        CommonSingleton.Instance.CommonInterface.SetData(
                            _keyAssocId, GetUrlHash(ipUrlTmp, login, password),
                            result.AssocID);

                        // The cancellation check comes after the id is stored, so a login
                        // cancelled at this point still leaves the new id saved.
                        if (loginToken.IsCancellationRequested)
                        {
                            throw
                                new
                                    RequestIsCancelledException(CommonSingleton
                                                               .Instance
                                                               .CommonInterface
                                                               .Messages
                                                               .Cancelled);
                        }
                    }
                    else
                    {
                        if (loginToken.IsCancellationRequested)
                        {
                            throw
                                new
                                    RequestIsCancelledException(CommonSingleton
                                                               .Instance
                                                               .CommonInterface
                                                               .Messages
                                                               .Cancelled);
                        }

                        throw
                            new
                                DataNotAvaible("SessionId = null");
                    }
                }

                // From here on a failure also sends a server-side logout, through Logout(true) in
                // the catches.
                loggedIn = true;
                // A reconnect whose data loaders are already set up skips permissions and tree
                // loading, and ReconnectionSucceded creates the global token instead.
                if (!reconnecting || !DataHolderSingleton.Instance.IsLoadersInitialized)
                {
                    _permissionHolder.Clear();
                    permissions = await _permissionHolder.GetNewData(true, loginToken);
                    int[] loaders =
                        await DataHolderSingleton.Instance.InitTree(loginToken);

                    if (loginToken.IsCancellationRequested)
                    {
                        throw
                            new
                                RequestIsCancelledException(CommonSingleton
                                                           .Instance
                                                           .CommonInterface
                                                           .Messages
                                                           .Cancelled);
                    }

                    allowAlarms         = permissions.alarmsAllowed;
                    allowRemoteControls = permissions.remoteCommandAllowed;
                    // The global token is created only after the tree is loaded. Until then,
                    // GetDataAsync rejects normal requests.
                    _cancellationTokenGlobal = new CustomToken();
                    DataHolderSingleton.Instance.InitLoaders(loaders);
                }
            }
            catch (DataNotAvaible e)
            {
                // Uses the exception's message, or a generic communication error when that message
                // is null. With checkAssocIdOnly the message is null.
                if (loggedIn)
                {
                    Logout(true);
                }

                return
                    HandleNotReceivedJsonLoginResult(!checkAssocIdOnly
                                                         ? e.Message ??
                                                           CommonSingleton
                                                              .Instance
                                                              .CommonInterface
                                                              .Messages
                                                              .LoginCommunicationError
                                                         : null,
                                                     reconnecting,
                                                     loginToken
                                                        .IsCancellationRequested,
                                                     checkAssocIdOnly);
            }
            catch (ConnectionNotAvaible)
            {
                // No Logout here. Connection failures map to the generic connection error message.
                return
                    HandleNotReceivedJsonLoginResult(!checkAssocIdOnly
                                                         ? CommonSingleton
                                                              .Instance
                                                              .CommonInterface
                                                              .Messages
                                                              .LoginConnectionError
                                                         : null,
                                                     reconnecting,
                                                     loginToken
                                                        .IsCancellationRequested,
                                                     checkAssocIdOnly);
            }
            catch (RequestIsCancelledException)
            {
                // Cancellation is always reported as cancelled, whatever the token's state.
                if (loggedIn)
                {
                    Logout(true);
                }

                return
                    HandleNotReceivedJsonLoginResult(!checkAssocIdOnly
                                                         ? CommonSingleton
                                                              .Instance
                                                              .CommonInterface
                                                              .Messages
                                                              .LoginCommunicationError
                                                         : null,
                                                     reconnecting,
                                                     true,
                                                     checkAssocIdOnly);
            }

            // result is null when the stored id was accepted. In that case assocId is also null
            // and HandleReceivedJsonLoginResult treats the null data as success.
            return
                HandleReceivedJsonLoginResult(result, allowAlarms,
                                              allowRemoteControls, assocId,
                                              reconnecting);
        }

        /// <summary>
        /// If the state is no longer Connecting or Reconnecting, for example after CancelLogin set
        /// Disconnected, it returns a communication error marked cancelled. Null data or data with
        /// an AssocID and no Error counts as success. Otherwise session data is cleared, unless
        /// reconnecting, and the server error is returned.
        /// </summary>
        private LoginResult HandleReceivedJsonLoginResult
            (LoginData data, bool allowAlarm, bool      allowRemote,
             string     assocId, bool reconnecting)
        {
            if (CurrentConnectionState != ConnectionState.Connecting &&
                CurrentConnectionState != ConnectionState.Reconnecting)
            {
                return
                    new
                        LoginResult(CommonSingleton.Instance.CommonInterface
                                                   .Messages
                                                   .LoginCommunicationError,
                                    true);
            }

            if (data == null || (data.AssocID != null && data.Error == null))
            {
                // During reconnect the state is left to ReconnectionSucceded, which sets Connected
                // and creates the global token.
                if (!reconnecting)
                {
                    CurrentConnectionState = ConnectionState.Connected;
                    FireCurrentState();
                }

                return
                    new
                        LoginResult(assocId, allowAlarm, allowRemote);
            }

            if (!reconnecting)
            {
                ClearAllSessionDataAndCancellAll();
                CurrentConnectionState = ConnectionState.Disconnected;
                FireCurrentState();
            }

            return new
                LoginResult(string.IsNullOrEmpty(data.Error)
                                ? CommonSingleton.Instance.CommonInterface
                                                 .Messages
                                                 .LoginCommunicationError
                                : data.Error, false);
        }

        /// <summary>
        /// Builds a failed LoginResult. With nullException the message is null; otherwise the given
        /// message, or a generic one if it is empty. Disconnected is reported only for a fresh
        /// login that was not cancelled. A cancelled fresh login is still cleared, which sets
        /// Disconnected without notifying.
        /// </summary>
        private LoginResult HandleNotReceivedJsonLoginResult
            (string exceptionMessage, bool     reconnecting,
             bool   cancelled, bool     nullException)
        {
            if (CurrentConnectionState != ConnectionState.Connecting &&
                CurrentConnectionState != ConnectionState.Reconnecting)
            {
                return
                    new
                        LoginResult(CommonSingleton.Instance.CommonInterface
                                                   .Messages
                                                   .LoginCommunicationError,
                                    cancelled);
            }

            // For example, a fresh login with a connection error reports Disconnected, clears data
            // and returns the connection error, not cancelled.
            if (!reconnecting && !cancelled)
            {
                CurrentConnectionState = ConnectionState.Disconnected;
                FireCurrentState();
            }

            if (!reconnecting)
            {
                ClearAllSessionDataAndCancellAll();
            }

            return new
                LoginResult(nullException
                                ? null
                                : string.IsNullOrEmpty(exceptionMessage)
                                    ? CommonSingleton.Instance.CommonInterface
                                                     .Messages
                                                     .LoginCommunicationError
                                    : exceptionMessage, cancelled);
        }


        private void FireCurrentState()
        {
            // With no callback there is also no pause or resume of the data holders and no
            // ConnectionEstablished event.
            if (_callback == null)
            {
                return;
            }

            switch (CurrentConnectionState)
            {
                case ConnectionState.Disconnected:
                    DataHolderSingleton.Instance.Pause();
                    _callback.Disconnected();
                    break;

                case ConnectionState.Connecting:
                case
                    ConnectionState.Reconnecting:
                    DataHolderSingleton.Instance.Pause();
                    // Passes the current attempt count. A first login sends the value left from
                    // earlier, usually 0 after a clear.
                    _callback
                       .Connecting
                            (_reconnectionNumber);
                    break;

                case ConnectionState.Connected:
                    DataHolderSingleton.Instance.Resume();
                    _callback.Connected();
                    // Raised after the callback, only on a move to Connected.
                    ConnectionEstablished?.Invoke(this, new EventArgs());
                    break;
            }
        }

        /// <summary>
        /// Puts the base URL in front of the path and replaces every WebApi.AssocIdToken with
        /// SessionId. A null SessionId removes the token, because String.Replace treats a null
        /// replacement as empty. ipUrl overrides the base, as Logout does with its captured value.
        /// </summary>
        private string FormatString(string input, string ipUrl = null)
        {
            return
                (ipUrl ?? _ipUrl) + input.Replace(WebApi.AssocIdToken,
                                                 SessionId);
        }

        /// <summary>
        /// Starts only from Connected. It makes up to five attempts 5 seconds apart, stopping early
        /// if the state leaves Reconnecting. Attempts either run a full relogin or only check the
        /// existing session. This method is async void, so callers cannot await it.
        /// </summary>
        private async void ReconnectToHost(bool needRelogin)
        {
            if (CurrentConnectionState != ConnectionState.Connected)
            {
                return;
            }


            _reconnectionNumber = 0;
            CurrentConnectionState
                = ConnectionState
                   .Reconnecting;
            FireCurrentState();

            bool needToRelogin = needRelogin;
            // Recorded before any relogin attempt, so the plain HTTP fallback applies only to a
            // session that was not on https to begin with.
            bool wasSsl = _ipUrl.ToLower().StartsWith("https://");
            for (int i = 0; i < _maxReconnectionNumber; i++)
            {
                if (CurrentConnectionState != ConnectionState.Reconnecting)
                {
                    return;
                }

                try
                {
                    LoginResult result;
                    if (needToRelogin)
                    {
                        CommonSingleton.Loger.WriteInfo("CONNMANAGER",
                                                        "Reconnect to host attempt " +
                                                        i + ". RELOGIN");
                        // ConnectAndLogin turns most of its failures into an unsucceeded
                        // LoginResult, so on this branch a failed attempt usually shows up as a
                        // result, not an exception.
                        result =
                            await
                                ConnectAndLogin(Ip, Login, Password, false, true,
                                                true);
                        // If an attempt that prefers SSL fails without cancellation, it is retried
                        // over plain HTTP, unless the original address used https.
                        if (!wasSsl && !result.Cancelled && !result.Succeeded)
                        {
                            result =
                                 await
                                     Instance.ConnectAndLogin(Ip, Login, Password, false, false,
                                                              true);
                        }

                        if (result != null && result.Succeeded)
                        {
                            ReconnectionSucceded();
                            break;
                        }
                    }
                    else
                    {
                        CommonSingleton.Loger.WriteInfo("CONNMANAGER",
                                                        "Reconnect to host attempt " +
                                                        i + ". NOT RELOGIN");
                        // Checks whether the existing SessionId is still logged in, using the
                        // token of the most recent login.
                        CheckLoggedInData data =
                            await
                                _checkLoggedInHolder
                                   .GetNewData
                                        (true,
                                         _cancellationTokenLogin);
                        if (CurrentConnectionState !=
                            ConnectionState.Reconnecting)
                        {
                            break;
                        }

                        if (data != null && data.Result)
                        {
                            ReconnectionSucceded();
                            break;
                        }
                    }
                }
                catch (
                    ConnectionNotAvaible e)
                {
                    // A 401 during the check switches the next attempts to full relogin. Other
                    // connection failures keep the current mode.
                    needToRelogin = e.LoginError;
                    CommonSingleton.Loger.WriteWarning("CONNMANAGER",
                                                       "Reconnect ConnectionNotAvaible");
                }
                catch (DataNotAvaible)
                {
                    CommonSingleton.Loger.WriteWarning("CONNMANAGER",
                                                       "Reconnect DataNotAvaible");
                }
                catch (RequestIsCancelledException)
                {
                    CommonSingleton.Loger.WriteWarning("CONNMANAGER",
                                                       "Reconnect RequestIsCancelledException");
                    // Cancellation ends reconnecting at once and reports failure.
                    ReconnectionFailed();
                    break;
                }

                _reconnectionNumber++;
                // The counter and the loop bound are both 5. After the fifth failed attempt the
                // counter reaches 5, ReconnectionFailed runs, and no delay follows.
                if (_reconnectionNumber == _maxReconnectionNumber)
                {
                    CommonSingleton.Loger.WriteWarning("CONNMANAGER",
                                                       "Max Reconnection Number Reached");
                    ReconnectionFailed();
                    return;
                }

                // Reports Reconnecting again so the callback receives the updated attempt number.
                FireCurrentState();
                CommonSingleton.Loger.WriteWarning("CONNMANAGER",
                                                   "DelayReconnection");
                await Task.Delay(5000);
            }
        }

        /// <summary>
        /// A new global token lets GetDataAsync accept requests again. Reporting Connected resumes
        /// the data holders, notifies the callback and raises ConnectionEstablished.
        /// </summary>
        private void ReconnectionSucceded()
        {
            _reconnectionNumber      = 0;
            _cancellationTokenGlobal = new CustomToken();
            CurrentConnectionState   = ConnectionState.Connected;
            FireCurrentState();
        }

        /// <summary>
        /// FireCurrentState is not called here. The callback gets ReconnectionFailed instead of
        /// Disconnected, and the data holders stay paused from the Reconnecting notice.
        /// </summary>
        private void ReconnectionFailed()
        {
            CurrentConnectionState = ConnectionState.Disconnected;
            _callback?.ReconnectionFailed();
            ClearAllSessionDataAndCancellAll();
        }

        /// <summary>
        /// Sets Disconnected without notifying, because callers report state themselves. SessionId
        /// and _ipUrl are kept; the credentials and Ip are nulled.
        /// </summary>
        private void ClearAllSessionDataAndCancellAll()
        {
            CancelAllLoadings();
            CommonSingleton.Loger.WriteInfo("CONNMANAGER",
                                            "Clear ALL Session Data");
            CurrentConnectionState = ConnectionState.Disconnected;
            DataHolderSingleton.Instance.SetNewData();
            _reconnectionNumber = 0;
            Login      = null;
            Password   = null;
            Ip = null;
        }

        /// <summary>
        /// Appends a number to the URL: the sum of the login's character codes plus those of the
        /// password without its first character. Example: login "ab" gives 97 + 98 = 195. Password
        /// "xyz" adds "yz", 121 + 122 = 243, for a total of 438, so the result ends in "438". An
        /// empty or one-character password adds nothing.
        /// </summary>
        private string GetUrlHash(string url, string login, string password)
        {
            long   charSum = login.Aggregate<char, long>(0, (current, ch) => current + ch);
            string subStringFromPassword = string.Empty;
            if (password.Length > 0)
            {
                subStringFromPassword = password.Substring(1);
            }

            if (!string.IsNullOrEmpty(subStringFromPassword))
            {
                charSum = subStringFromPassword
                    .Aggregate(charSum, (current, ch) => current + ch);
            }

            return url +
                   charSum.ToString(CultureInfo.InvariantCulture);
        }
    }
}
