/*
 * Builds relative URL paths with query strings for the server's JSON API, each wrapped in a
 * URIStruct together with a readable description and a login flag. Every builder except login,
 * logout and the two alarm-notification ones writes the literal AssocIdToken where the associate
 * id belongs. Those three take a concrete id instead, and login needs none. Subscribe builders
 * serialize their data classes into a single-quoted object notation through GetDataClassList and
 * GetDataClassString, then URL-encode it, while unsubscribe sends a plain comma list. Target id
 * arrays are joined by GetIdListString. The class holds no state, so its methods can be called in
 * any order.
 */
using System.Collections.Generic;
using System.Text;
using QuavaRel.MiScoutApp.Core.Communication;
using System.Net;
using QuavaRel.MiScoutApp.Core.DataStructures;
using System.Globalization;

namespace QuavaRel.MiScoutApp.Core.Calls
{
    internal static class WebApi
    {
        /// <summary>
        /// Kept public so code outside this class can find this exact text in a URIStruct's URI.
        /// The builders concatenate it without encoding, so the braces appear verbatim.
        /// </summary>
        public const string AssocIdToken = "{assocId}";

        /// <summary>
        /// Each of the three values is URL-encoded, so a password such as a&amp;b becomes a%26b and
        /// cannot split the query. The description repeats the user name and locale unencoded but
        /// masks the password as ***. Only this builder passes true for the login flag.
        /// </summary>
        public static URIStruct GetLoginURI(string userName, string password, string localeID)
        {
            string url = string.Format("/api/associate.json/login?UserName={0}&Password={1}&LocaleID={2}&IsMobile=true",
                WebUtility.UrlEncode(userName), WebUtility.UrlEncode(password), WebUtility.UrlEncode(localeID));
            string description = string.Format("Login UserName={0}&Password={1}&LocaleID={2}", userName, "***", localeID);
            return new URIStruct(url, description, true);
        }

        public static URIStruct GetPermissionURI()
        {
            string url = "/api/rbac.json/allowedpermissions?AssocID=" + AssocIdToken;

            return new URIStruct(url, "Get Pemissions", false);
        }

        /// <summary>
        /// Inserts the given associd directly and without URL encoding, instead of AssocIdToken.
        /// </summary>
        public static URIStruct GetLogoutURI(string associd)
        {
            return new URIStruct("/api/associate.json/logoff?AssocID=" + associd, "Logoff", false);
        }

        public static URIStruct GetTreeURI()
        {
            string url = "/api/controller.json/tree?AssocID=" + AssocIdToken;

            return new URIStruct(url, "Get Tree", false);
        }

        public static URIStruct GetCheckLoggedInUri()
        {
            string url = "/api/associate.json/check?AssocID=" + AssocIdToken;
            return new URIStruct(url, "Check logged in", false);
        }

        public static URIStruct GetUnsubscribeAllUri()
        {
            string url = "/api/livedata.json/unsubscribe/all?AssocID=" + AssocIdToken;
            return new URIStruct(url, "Unsubscribe all", false);
        }

        /// <summary>
        /// Formats target with the invariant culture so the number in Targets does not depend on
        /// the device locale. Start, stop and reset differ only in the command path and the
        /// description.
        /// </summary>
        public static URIStruct GetUnitStartURI(int target)
        {
            string url = string.Format("/api/command.json/start?AssocID={0}&Targets={1}",
                                       AssocIdToken, target.ToString(CultureInfo.InvariantCulture));

            return new URIStruct(url, "Unit Start", false);
        }

        public static URIStruct GetUnitStopURI(int target)
        {
            string url = string.Format("/api/command.json/stop?AssocID={0}&Targets={1}",
                                       AssocIdToken, target.ToString(CultureInfo.InvariantCulture));

            return new URIStruct(url, "Unit Stop", false);
        }

        public static URIStruct GetUnitResetURI(int target)
        {
            string url = string.Format("/api/command.json/reset?AssocID={0}&Targets={1}",
                                       AssocIdToken, target.ToString(CultureInfo.InvariantCulture));

            return new URIStruct(url, "Unit reset", false);
        }

        /// <summary>
        /// target goes into Targets unchanged and unencoded, and Days is fixed at 5. targetName is
        /// used only in the description.
        /// </summary>
        public static URIStruct GetFiveDayProductionURI(string target, string targetName)
        {
            string url =
                string.Format("/api/datalog.json/production/day?AssocID={0}&Targets={1}&Days=5",
                              AssocIdToken,
                              target);
            string description = string.Format("Five Days Production for {0}", targetName);
            return new URIStruct(url, description, false);
        }

        /// <summary>
        /// All four values go into the query as given, with no URL encoding, so path and agregation
        /// must already be query-safe. targetName only labels the description.
        /// </summary>
        public static URIStruct GetUnitPropertyURI(string targetID,string targetName, string path, string agregation )
        {
            string url =
                string.Format(
                    "/api/model.json/unitproperty?AssocID={0}&UnitId={1}&path={2}&aggregation={3}", 
                    AssocIdToken,targetID,path,agregation);

            return new URIStruct(url, "Unit Property for " + targetName, false);
        }

        /// <summary>
        /// Example: targets [3,7] and one data class with DataClass A, aggregation value 2 and
        /// precision 1 give Targets=3,7 and DataClasses set to the URL-encoded form of
        /// {'DataclassList':{'dataclasses':[{'dataRef':'A','aggregation':2,'precision':1}]}}.
        /// Encoding is needed because that text holds braces, quotes and colons.
        /// </summary>
        public static URIStruct GetSubscribeURI(int[] targets, string targetName, DataClassStructure[] dataClassStructures)
        {
            string dataList = GetDataClassList(dataClassStructures);
            string targetListStr = GetIdListString(targets);

            string url = string.Format("/api/livedata.json/subscribe/dataclass?AssocID={0}&Targets={1}&DataClasses={2}",
                                       AssocIdToken, targetListStr, WebUtility.UrlEncode(dataList));

            return new URIStruct(url, targetName, false);
        }

        /// <summary>
        /// Same query as GetSubscribeURI plus tid, which is appended unencoded. targetNames only
        /// builds the description, with each name followed by a comma and a space.
        /// </summary>
        public static URIStruct GetSubscribeURIWithTid(int[] targets, string[] targetNames,
                                                       DataClassStructure[] dataClassStructures, string tid)
        {
            string targetList = string.Empty;
            foreach (var targetName in targetNames)
            {
                targetList += targetName + ", ";
            }
            string dataList = GetDataClassList(dataClassStructures);
            string url =
                string.Format(
                    "/api/livedata.json/subscribe/dataclass?AssocID={0}&Targets={1}&DataClasses={2}&tid={3}",
                    AssocIdToken, GetIdListString(targets), WebUtility.UrlEncode(dataList), tid);

            return new URIStruct(url, "Subscribe for " + targetList, false);
        }

        /// <summary>
        /// Data classes are sent as a bare comma list from GetDataClassListUnsubscribe, inserted
        /// without URL encoding, for example A,B. targetNames is a single ready-made string used
        /// only in the description.
        /// </summary>
        public static URIStruct GetUnsubscribeUri(int[] targets, string targetNames,
                                           DataClassStructure[] dataClassStructures, string tid)
        {
            string dataList = GetDataClassListUnsubscribe(dataClassStructures);
            string url =
                string.Format(
                    "/api/livedata.json/unsubscribe/dataclass?AssocID={0}&Targets={1}&DataClasses={2}&tid={3}",
                    AssocIdToken, GetIdListString(targets), dataList, tid);

            return new URIStruct(url, "Unsubscribe for " + targetNames, false);
        }

        /// <summary>
        /// tID is concatenated unencoded into both the URL and the description, and ForceOnline is
        /// fixed at true.
        /// </summary>
        public static URIStruct GetLiveDataURI(string tID)
        {
            return new URIStruct("/api/livedata.json/get?AssocID=" + AssocIdToken + "&tid=" + tID + "&ForceOnline=true",
                                 "Get live data tid : " + tID, false);
        }

        /// <summary>
        /// string.Format renders the boolean argument as True, so the query ends with
        /// ForceOnline=True. idList becomes a comma list such as 1,2,3.
        /// </summary>
        public static URIStruct GetAlarmUri(int[] idList, string targetNames)
        {
            string url = string.Format("/api/alarms.json/get?AssocID={0}&Targets={1}&ForceOnline={2}",
                                       AssocIdToken, GetIdListString(idList), true);

            return new URIStruct(url, "Get alarms for " + targetNames, false);
        }

        /// <summary>
        /// id and code are formatted directly by string.Format. Only comment is URL-encoded, so a
        /// comment such as ok &amp; done arrives as a single value.
        /// </summary>
        public static URIStruct AcknowlageAlarm(int id, int code, string comment)
        {
            string url = string.Format("/api/alarms.json/acknowledge?AssocID={0}&Targets={1}&Codes={2}&Comment={3}",
                                       AssocIdToken, id, code, WebUtility.UrlEncode(comment));
            return new URIStruct(url, string.Format("Acknowlage ID = {0}, code = {1}", id, code), false);
        }

        /// <summary>
        /// All four values are inserted unencoded, and assocId is used as given rather than
        /// AssocIdToken. mobileOS appears in the URL but not in the description.
        /// </summary>
        public static URIStruct GetSubscribeToAlarmNotificationURI(string assocId, string deviceId, string appId, string mobileOS)
        {
            string url = string.Format("/api/alarms.json/subscribe?AssocID={0}&DeviceID={1}&ApplicationID={2}&MobileOS={3}",
                                       assocId, deviceId, appId, mobileOS);
            return new URIStruct(url, string.Format("Subscribe for notification assocId = {0}, deviceId = {1}, appId = {2}", assocId, deviceId,appId), false);
        }


        /// <summary>
        /// Same query shape and parameters as the subscribe builder above, sent to the unsubscribe
        /// path.
        /// </summary>
        public static URIStruct GetUnsubscribeToAlarmNotificationURI(string assocId, string deviceId, string appId, string mobileOS)
        {
            string url = string.Format("/api/alarms.json/unsubscribe?AssocID={0}&DeviceID={1}&ApplicationID={2}&MobileOS={3}",
                                       assocId, deviceId, appId, mobileOS);
            return new URIStruct(url, string.Format("Subscribe for notification assocId = {0}, deviceId = {1}, appId = {2}", assocId, deviceId, appId), false);
        }


        /// <summary>
        /// Writes one single-quoted entry per data class, with dataRef as a quoted string and
        /// aggregation and precision as bare values. A comma follows every entry, and the last one
        /// is removed afterwards. An empty array yields {'DataclassList':{'dataclasses':[]}}. A
        /// null array throws when the loop starts.
        /// </summary>
        private static string GetDataClassList(DataClassStructure[] dataStructures)
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("{'DataclassList':{'dataclasses':[");

            foreach (var dataClassStructure in dataStructures)
            {
                stringBuilder.Append("{");

                stringBuilder.Append(GetDataClassString("dataRef", dataClassStructure.DataClass, true)).Append(",");
                // The enum is cast to int, so its numeric value is sent rather than its member
                // name.
                stringBuilder.Append(GetDataClassString("aggregation",
                                                        ((int) dataClassStructure.TypeOfAggregation).ToString(),
                                                        false)).Append(",");
                // Precision is formatted with the invariant culture, so any decimal separator is a
                // dot whatever the device locale.
                stringBuilder.Append(GetDataClassString("precision",
                                                        dataClassStructure.Precision.ToString(
                                                            CultureInfo.InvariantCulture), false));

                stringBuilder.Append("}");
                stringBuilder.Append(",");
            }

            // Drops the trailing comma only when at least one entry was written. On an empty array
            // the last character is the opening bracket and must stay.
            if (dataStructures.Length != 0)
            {
                stringBuilder.Remove(stringBuilder.Length - 1, 1);
            }
            stringBuilder.Append("]}}");

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Joins DataClass values with commas, so A and B give A,B and an empty array gives an
        /// empty string.
        /// </summary>
        private static string GetDataClassListUnsubscribe(DataClassStructure[] dataStructures)
        {
            StringBuilder stringBuilder = new StringBuilder();

            foreach (var dataClassStructure in dataStructures)
            {
                stringBuilder.Append(dataClassStructure.DataClass);
                stringBuilder.Append(",");
            }

            if (dataStructures.Length != 0)
            {
                stringBuilder.Remove(stringBuilder.Length - 1, 1);
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// With isString true the value is wrapped in single quotes ('dataRef':'A'); otherwise it
        /// is written bare ('precision':1). The value itself is inserted without escaping.
        /// </summary>
        private static string GetDataClassString(string fieldName, string data, bool isString)
        {
            if (isString)
            {
                return string.Format("'{0}':'{1}'", fieldName, data);
            }
            return string.Format("'{0}':{1}", fieldName, data);
        }

        /// <summary>
        /// Adds a comma only when another id follows: [3,7,9] gives 3,7,9, [5] gives 5, and an
        /// empty array gives an empty string. Each id uses the current culture's ToString.
        /// </summary>
        private static string GetIdListString(int[] id)
        {
            string result = string.Empty;
            for (int i = 0; i < id.Length; i++)
            {
                result += id[i].ToString();
                if(i != id.Length-1)
                    result += ",";
            }

            return result;
        }
    }
}
