// Stand-in for the SCADA web service: the farm data file and the state and answers computed from it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using Microsoft.AspNetCore.Http;

namespace WebService
{
    internal class FarmUser
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public bool AlarmsAllowed { get; set; }
        public bool RemoteCommandAllowed { get; set; }
    }

    internal class FarmAlarm
    {
        public int Code { get; set; }
        public string Text { get; set; }
        public int Severity { get; set; }
        public int AgeMinutes { get; set; }
        public bool Acknowledged { get; set; }
        public string Comment { get; set; }
        [JsonIgnore] public long TimeMs { get; set; }
    }

    /// <summary>
    /// A site, plant (park), cluster or unit (turbine); the unit fields are used on units only.
    /// </summary>
    internal class FarmNode
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Country { get; set; }
        public string TimeZone { get; set; }
        public double Lat { get; set; }
        public double Lon { get; set; }
        public List<FarmNode> Plants { get; set; }
        public List<FarmNode> Clusters { get; set; }
        public List<FarmNode> Units { get; set; }
        public int ModelId { get; set; }
        public string State { get; set; }
        public string VendorState { get; set; }
        public double MaxActivePowerKW { get; set; }
        public Dictionary<string, double> Values { get; set; }
        public double?[] FiveDayProductionWh { get; set; }
        public List<FarmAlarm> Alarms { get; set; }
        [JsonIgnore] public bool IsUnit { get; set; }
        [JsonIgnore] public List<FarmNode> UnitsBelow { get; set; }
    }

    internal class FarmFile
    {
        public List<FarmUser> Users { get; set; }
        public List<FarmNode> Sites { get; set; }
    }

    internal class Farm
    {
        private const string NA = "N/A";
        private const string Power = "WGDC.TrfGri.PwrAtAvg30.cVal.mag.f";
        private const string RotorSpeed = "WROT.RotSpd.mag.f";
        private const string GeneratorSpeed = "WGEN.Spd.mag.f";
        private const string ProductionToday = "WTUR.TotEgyAtDly.mag.f";
        private const string TurbineState = "WTUR.TurSt.actVal.i";
        private const string TurbineStatus = "WTUR.TurSt.d";
        private const string TurbineStatusDetailed = "WTUR.TurStVndCol.actVal.s";
        private const string AlarmCount = "WALM.AlmSt.numAlm";

        private sealed record StateInfo(int Code, string Text, string Color, int Priority);
        private sealed record DataClass(string Ref, int Aggregation, int Precision);
        private sealed record Subscription(int Tid, string AssocId, string Key, int[] Targets, List<DataClass> Classes);

        private sealed class Session
        {
            public FarmUser User;
            public readonly HashSet<string> PushRegistrations = new HashSet<string>();
        }

        private static readonly Dictionary<string, StateInfo> States = new Dictionary<string, StateInfo>
        {
            ["running"] = new StateInfo(1, "Running", "green", 1),
            ["standby"] = new StateInfo(0, "Standby", "yellowgreen", 2),
            ["stopped"] = new StateInfo(3, "Stopped", "yellow", 3),
            ["offline"] = new StateInfo(4, "Offline", "darkgray", 4),
            ["error"] = new StateInfo(2, "Error", "red", 5),
        };

        private readonly object _lock = new object();
        private readonly List<FarmUser> _users;
        private readonly List<FarmNode> _sites;
        private readonly Dictionary<int, FarmNode> _nodes = new Dictionary<int, FarmNode>();
        private readonly Dictionary<string, Session> _sessions = new Dictionary<string, Session>();
        private readonly Dictionary<int, Subscription> _subscriptions = new Dictionary<int, Subscription>();
        private readonly Dictionary<string, int> _tidByKey = new Dictionary<string, int>();
        private readonly long _loadTimeMs = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        private int _nextTid = 1;

        private Farm(FarmFile file)
        {
            _users = file.Users;
            _sites = file.Sites;
            foreach (var site in _sites)
            {
                Index(site, false);
            }
        }

        public static Farm Load(string path)
        {
            var options = new JsonSerializerOptions(JsonSerializerDefaults.Web);
            return new Farm(JsonSerializer.Deserialize<FarmFile>(File.ReadAllText(path), options));
        }

        /// <summary>
        /// Answers one request; api is the lower-case path after "/api/".
        /// </summary>
        public IResult Handle(string api, Dictionary<string, string> q)
        {
            lock (_lock)
            {
                if (api == "associate.json/login")
                {
                    return Json(Login(q));
                }

                string id = P(q, "AssocID");
                if (id == null || !_sessions.TryGetValue(id, out var session))
                {
                    return Results.StatusCode(401);
                }

                switch (api)
                {
                    case "associate.json/check":
                        return Json(new { Result = true, Error = (string)null });
                    case "associate.json/logoff":
                        _sessions.Remove(id);
                        _subscriptions.Values.Where(s => s.AssocId == id).ToList().ForEach(Drop);
                        return Json(new { Result = true, Error = (string)null });
                    case "rbac.json/allowedpermissions":
                        return Json(new { alarmsAllowed = session.User.AlarmsAllowed, remoteCommandAllowed = session.User.RemoteCommandAllowed });
                    case "controller.json/tree":
                        return Json(new { Sites = _sites.Select(SiteJson) });
                    case "livedata.json/subscribe/dataclass":
                        return Json(Subscribe(id, q));
                    case "livedata.json/get":
                        return Json(LiveData(id, q));
                    case "livedata.json/unsubscribe/dataclass":
                        return Json(new { Result = Unsubscribe(id, q) });
                    case "alarms.json/get":
                        return Json(Alarms(session, q, false));
                    case "alarms.json/acknowledge":
                        return Json(Alarms(session, q, true));
                    case "alarms.json/subscribe":
                    case "alarms.json/unsubscribe":
                        return Json(PushRegistration(session, api.EndsWith("/subscribe"), q));
                    case "command.json/start":
                    case "command.json/stop":
                    case "command.json/reset":
                        return Json(Command(session, api.Substring(api.IndexOf('/') + 1), q));
                    case "datalog.json/production/day":
                        return Json(Production(q));
                    case "model.json/unitproperty":
                        return Json(UnitProperty(q));
                    default:
                        return Results.NotFound();
                }
            }
        }

        private object Login(Dictionary<string, string> q)
        {
            string userName = P(q, "UserName");
            var user = _users.FirstOrDefault(u => u.UserName == userName && u.Password == P(q, "Password"));
            if (user == null)
            {
                return new { AssocID = (string)null, UserName = userName, Error = FarmServer.InvalidLogin };
            }

            string id = Guid.NewGuid().ToString("N");
            _sessions[id] = new Session { User = user };
            return new { AssocID = id, UserName = user.UserName, Error = (string)null };
        }

        private object Subscribe(string assocId, Dictionary<string, string> q)
        {
            int[] targets = Ids(P(q, "Targets"));
            var classes = ParseDataClasses(P(q, "DataClasses"));
            string error = targets == null || targets.Length == 0 ? "Targets missing or invalid"
                : classes == null ? "DataClasses invalid"
                : targets.Where(t => !_nodes.ContainsKey(t)).Select(t => "Unknown target " + t).FirstOrDefault();
            if (error != null)
            {
                return new { Result = new { tid = 0, success = false }, Error = error };
            }

            string key = assocId + "|" + string.Join(",", targets) + "|" +
                         string.Join(",", classes.Select(c => c.Ref + ":" + c.Aggregation + ":" + c.Precision));
            if (!_tidByKey.TryGetValue(key, out int tid))
            {
                tid = _nextTid++;
                _tidByKey[key] = tid;
                _subscriptions[tid] = new Subscription(tid, assocId, key, targets, classes);
            }
            return new { Result = new { tid, success = true }, Error = (string)null };
        }

        /// <summary>
        /// The app encodes DataClasses twice and quotes with ' ; decode until the JSON shows.
        /// </summary>
        private static List<DataClass> ParseDataClasses(string value)
        {
            while (value != null && !value.StartsWith("{") && value.Contains('%'))
            {
                value = WebUtility.UrlDecode(value);
            }
            try
            {
                using var document = JsonDocument.Parse(value.Replace('\'', '"'));
                return document.RootElement.GetProperty("DataclassList").GetProperty("dataclasses").EnumerateArray()
                               .Select(e => new DataClass(e.GetProperty("dataRef").GetString(),
                                                          e.GetProperty("aggregation").GetInt32(),
                                                          e.GetProperty("precision").GetInt32()))
                               .ToList();
            }
            catch (Exception)
            {
                return null;
            }
        }

        private object LiveData(string assocId, Dictionary<string, string> q)
        {
            string now = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture);
            var lists = new List<object>();
            if (int.TryParse(P(q, "tid"), out int tid) && _subscriptions.TryGetValue(tid, out var sub) && sub.AssocId == assocId)
            {
                // A log whose TargetId is not a number: the app skips it, but needs two or more logs.
                lists.Add(new { LogName = "Subscription", TargetId = "tid:" + tid, ModifyTime = now, DataClasses = new string[0], Entries = new object[0] });
                foreach (int target in sub.Targets.Distinct())
                {
                    lists.Add(new
                    {
                        LogName = "LiveData",
                        TargetId = target.ToString(CultureInfo.InvariantCulture),
                        ModifyTime = now,
                        DataClasses = sub.Classes.Select(c => c.Ref),
                        Entries = sub.Classes.Select(c => Entry(_nodes[target], c))
                    });
                }
            }
            return new { ServerTime = now, Lists = lists };
        }

        private object Entry(FarmNode node, DataClass dataClass)
        {
            object value = Value(node, dataClass.Ref, dataClass.Aggregation);
            if (value is double number)
            {
                value = Math.Round(number, dataClass.Precision);
            }
            return new { DataRef = dataClass.Ref, Available = !NA.Equals(value), EntryID = 0, Value = value };
        }

        private object Value(FarmNode node, string dataRef, int aggregation)
        {
            if (node.IsUnit)
            {
                return UnitValue(node, dataRef);
            }
            if (node.UnitsBelow.Count == 0)
            {
                return NA;
            }
            if (dataRef == TurbineStatus)
            {
                return State(Worst(node.UnitsBelow)).Text;
            }
            if (dataRef == TurbineStatusDetailed)
            {
                return aggregation == 8 ? StatusList(node.UnitsBelow) : UnitValue(Worst(node.UnitsBelow), dataRef);
            }

            var values = node.UnitsBelow.Select(u => UnitValue(u, dataRef)).OfType<double>().ToList();
            return values.Count == 0 ? NA : Aggregate(values, aggregation);
        }

        private object UnitValue(FarmNode unit, string dataRef)
        {
            var state = State(unit);
            var open = unit.Alarms.Where(a => !a.Acknowledged).OrderByDescending(a => a.TimeMs).ToList();
            switch (dataRef)
            {
                case TurbineState:
                    return (double)state.Code;
                case TurbineStatus:
                    return state.Text;
                case AlarmCount:
                    return (double)open.Count;
                case TurbineStatusDetailed:
                    string blink = unit.State == "error" && open.Count > 0 ? "true" : "false";
                    return new[]
                    {
                        S(state.Priority), state.Color, state.Text, "", "", "", "", "", "", blink, S(state.Code),
                        unit.VendorState ?? "", MaxSeverity(new List<FarmNode> { unit }), S(open.Count),
                        open.Count > 0 ? S(open[0].Code) : ""
                    };
                case Power:
                case RotorSpeed:
                case GeneratorSpeed:
                    if (unit.State != "running")
                    {
                        return 0.0;
                    }
                    break;
                case ProductionToday:
                    double? today = unit.FiveDayProductionWh?.FirstOrDefault();
                    return today.HasValue ? today.Value : NA;
            }
            return unit.Values.TryGetValue(dataRef, out double value) ? value : NA;
        }

        /// <summary>
        /// One row per state present beneath a site or plant, worst first.
        /// </summary>
        private List<object> StatusList(List<FarmNode> units)
        {
            return units.GroupBy(u => u.State)
                        .OrderByDescending(g => States[g.Key].Priority)
                        .Select(g => (object)new
                        {
                            State = States[g.Key].Code,
                            VndState = g.First().VendorState ?? "",
                            States[g.Key].Color,
                            Name = States[g.Key].Text,
                            AlarmId = "",
                            Severity = MaxSeverity(g.ToList()),
                            Count = g.Count()
                        })
                        .ToList();
        }

        private static double Aggregate(List<double> values, int aggregation)
        {
            switch (aggregation)
            {
                case 1: return values.Sum();
                case 2: return values.Average();
                case 3: return values.Min();
                case 4: return values.Max();
                default: return values[values.Count - 1];
            }
        }

        private bool Unsubscribe(string assocId, Dictionary<string, string> q)
        {
            if (int.TryParse(P(q, "tid"), out int tid) && _subscriptions.TryGetValue(tid, out var sub) && sub.AssocId == assocId)
            {
                Drop(sub);
                return true;
            }
            return false;
        }

        private void Drop(Subscription sub)
        {
            _subscriptions.Remove(sub.Tid);
            _tidByKey.Remove(sub.Key);
        }

        /// <summary>
        /// Alarms of the units beneath the targets, newest first; acknowledging flips the open alarms
        /// with the given codes and answers only those.
        /// </summary>
        private object Alarms(Session session, Dictionary<string, string> q, bool acknowledge)
        {
            int[] targets = Ids(P(q, "Targets")) ?? new int[0];
            int[] codes = Ids(P(q, "Codes")) ?? new int[0];
            var alarms = new List<object>();
            if (session.User.AlarmsAllowed)
            {
                foreach (var (unit, alarm) in UnitsOf(targets).SelectMany(u => u.Alarms.Select(a => (u, a))).OrderByDescending(x => x.a.TimeMs))
                {
                    if (acknowledge)
                    {
                        if (alarm.Acknowledged || !codes.Contains(alarm.Code))
                        {
                            continue;
                        }
                        alarm.Acknowledged = true;
                        alarm.Comment = P(q, "Comment") ?? "";
                    }
                    alarms.Add(new
                    {
                        TargetId = unit.Id,
                        TargetName = unit.Name,
                        alarm.Code,
                        alarm.Text,
                        Comment = alarm.Comment ?? "",
                        Time = (ulong)alarm.TimeMs,
                        CollectTime = (ulong)alarm.TimeMs,
                        alarm.Acknowledged,
                        Count = 1,
                        ControllerId = ControllerId(unit),
                        ControllerModel = (long)unit.ModelId
                    });
                }
            }
            return new { TargetId = targets.FirstOrDefault(), Alarms = alarms };
        }

        private static object PushRegistration(Session session, bool subscribe, Dictionary<string, string> q)
        {
            string device = P(q, "DeviceID");
            if (string.IsNullOrEmpty(device))
            {
                return new { error = "DeviceID missing", result = false };
            }

            string registration = device + "|" + P(q, "ApplicationID") + "|" + P(q, "MobileOS");
            if (subscribe)
            {
                session.PushRegistrations.Add(registration);
            }
            else
            {
                session.PushRegistrations.Remove(registration);
            }
            return new { error = (string)null, result = true };
        }

        private object Command(Session session, string command, Dictionary<string, string> q)
        {
            var entries = (Ids(P(q, "Targets")) ?? new int[0])
                .Select(t => new
                {
                    TargetId = t,
                    Result = session.User.RemoteCommandAllowed && _nodes.TryGetValue(t, out var node) && node.IsUnit && Apply(node, command)
                })
                .ToList();
            return new { Entries = entries };
        }

        /// <summary>
        /// start: stopped/standby to running; stop: to stopped (an error stays); reset: error to
        /// stopped. Offline units take no command, and an error must be reset before a start.
        /// </summary>
        private static bool Apply(FarmNode unit, string command)
        {
            if (unit.State == "offline" || (command == "start" && unit.State == "error"))
            {
                return false;
            }
            if (command == "start")
            {
                unit.State = "running";
            }
            else if (command == "stop" && unit.State != "error")
            {
                unit.State = "stopped";
            }
            else if (command == "reset" && unit.State == "error")
            {
                unit.State = "stopped";
            }
            return true;
        }

        /// <summary>
        /// Daily production in Wh summed over the units beneath the target; EntryID 1 is today.
        /// </summary>
        private object Production(Dictionary<string, string> q)
        {
            var units = UnitsOf(Ids(P(q, "Targets")) ?? new int[0]);
            var entries = new List<object>();
            for (int day = 0; day < 5; day++)
            {
                var values = units.Select(u => u.FiveDayProductionWh?.ElementAtOrDefault(day)).Where(v => v.HasValue).ToList();
                if (values.Count == 0)
                {
                    continue;
                }

                var noon = DateTime.UtcNow.Date.AddDays(-day).AddHours(12);
                string sum = values.Sum(v => v.Value).ToString(CultureInfo.InvariantCulture);
                entries.Add(new
                {
                    EntryID = day + 1,
                    DataRef = ProductionToday,
                    MeasureUnit = "Wh",
                    Timestamp = true,
                    Available = true,
                    TimeOfEntry = new { SecSE = (int)new DateTimeOffset(noon, TimeSpan.Zero).ToUnixTimeSeconds(), FracOfSec = 0 },
                    Values = new[] { new { DataRef = ProductionToday, Value = sum } }
                });
            }
            return new { Description = "Daily production", Log = new { LogName = "ProductionDay", NewEntr = entries.Count, Entries = entries } };
        }

        /// <summary>
        /// Maximum active power in kW of the units beneath a site, plant or unit.
        /// </summary>
        private object UnitProperty(Dictionary<string, string> q)
        {
            if (P(q, "path") != "Visualization.Electrical.ActivePower" || !int.TryParse(P(q, "UnitId"), out int id) ||
                !_nodes.TryGetValue(id, out var node) || node.UnitsBelow.Count == 0)
            {
                return new { Value = (string)null, ResultCode = "1", MaxValue = (string)null };
            }

            int aggregation = int.TryParse(P(q, "aggregation"), out int a) ? a : 1;
            string value = Aggregate(node.UnitsBelow.Select(u => u.MaxActivePowerKW).ToList(), aggregation)
                .ToString(CultureInfo.InvariantCulture);
            return new { Value = value, ResultCode = "0", MaxValue = value };
        }

        private object SiteJson(FarmNode site)
        {
            return new
            {
                site.Id,
                site.Name,
                site.Country,
                site.TimeZone,
                GeodeticPosition = new { Height = 0, Longitude = site.Lon, Latitude = site.Lat, Projection = 0 },
                Plants = site.Plants.Select(plant => new
                {
                    plant.Id,
                    plant.Name,
                    ParentId = site.Id,
                    Clusters = plant.Clusters.Select(cluster => new
                    {
                        cluster.Id,
                        cluster.Name,
                        ParentId = plant.Id,
                        Units = cluster.Units.Select(unit => new
                        {
                            unit.Id,
                            unit.Name,
                            Type = 0,
                            ParentId = cluster.Id,
                            unit.ModelId,
                            Controllers = new[]
                            {
                                new
                                {
                                    Id = ControllerId(unit), unit.Name, Master = true, ParentId = unit.Id, UnitId = unit.Id,
                                    TimeZoneId = "GMT+0:00", unit.ModelId, SerialNo = unit.Id, Activated = true
                                }
                            }
                        })
                    })
                })
            };
        }

        private List<FarmNode> Index(FarmNode node, bool isUnit)
        {
            node.Plants ??= new List<FarmNode>();
            node.Clusters ??= new List<FarmNode>();
            node.Units ??= new List<FarmNode>();
            node.Values ??= new Dictionary<string, double>();
            node.Alarms ??= new List<FarmAlarm>();
            node.IsUnit = isUnit;
            _nodes.Add(node.Id, node);
            foreach (var alarm in node.Alarms)
            {
                alarm.TimeMs = _loadTimeMs - alarm.AgeMinutes * 60000L;
            }
            node.UnitsBelow = isUnit
                ? new List<FarmNode> { node }
                : node.Plants.Concat(node.Clusters).SelectMany(n => Index(n, false))
                      .Concat(node.Units.SelectMany(u => Index(u, true))).ToList();
            return node.UnitsBelow;
        }

        private List<FarmNode> UnitsOf(int[] targets)
        {
            return targets.Where(_nodes.ContainsKey).SelectMany(t => _nodes[t].UnitsBelow).Distinct().ToList();
        }

        private static StateInfo State(FarmNode unit) => States[unit.State];

        private static FarmNode Worst(List<FarmNode> units) => units.OrderByDescending(u => State(u).Priority).First();

        private static string MaxSeverity(List<FarmNode> units)
        {
            var open = units.SelectMany(u => u.Alarms).Where(a => !a.Acknowledged).ToList();
            return open.Count == 0 ? "" : S(open.Max(a => a.Severity));
        }

        private static int ControllerId(FarmNode unit) => 1000000 + unit.Id;

        private static string S(int value) => value.ToString(CultureInfo.InvariantCulture);

        private static string P(Dictionary<string, string> q, string name) => q.TryGetValue(name, out var value) ? value : null;

        private static int[] Ids(string list)
        {
            if (string.IsNullOrEmpty(list))
            {
                return null;
            }
            var ids = list.Split(',').Select(s => int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out int id) ? id : (int?)null).ToList();
            return ids.Any(i => i == null) ? null : ids.Select(i => i.Value).ToArray();
        }

        private static readonly JsonSerializerOptions _jsonOptions = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        /// <summary>
        /// Serialized here, inside the lock, so lazy parts read a consistent state.
        /// </summary>
        private static IResult Json(object value)
        {
            return Results.Text(JsonSerializer.Serialize(value, _jsonOptions), "application/json; charset=utf-8");
        }
    }
}
