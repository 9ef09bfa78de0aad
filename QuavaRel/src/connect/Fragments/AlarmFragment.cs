/*
 * Lists a tree holder's alarms grouped by target, each group led by a header row carrying its
 * count. NewInstance stores only the holder id in the arguments, and OnCreate resolves it again
 * through the shared tree holder. Every OnResume reloads the data, rebuilds _items and sets a new
 * adapter over it, so List_ItemClick indexes the same list the adapter shows. Clicking an
 * unacknowledged alarm row hands the alarm and its holder to the AlarmActivity, which switches to
 * an AcknowledgeFragment.
 */
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using com.hb.views;
using connect.Adapters;
using QuavaRel.MiScoutApp.Core.DataStructures;
using QuavaRel.MiScoutApp.Core.Exceptions;
using QuavaRel.MiScoutApp.Core.Holders;

namespace connect.Fragments
{
    /// <summary>
    /// The alarms of a holder, one section per target with its alarm count; choosing an
    /// unacknowledged alarm opens it for acknowledging.
    /// </summary>
    public class AlarmFragment : Fragment
    {
        private TreeHolderBase _holder;
        private PinnedSectionListView _list;
        private TextView _txtNoAlarms;
        private List<AlarmItem> _items = new List<AlarmItem>();

        public static AlarmFragment NewInstance(TreeHolderBase holder)
        {
            var fragment = new AlarmFragment();
            var bundle = new Bundle();
            // Only the id goes into the bundle, so the fragment can be rebuilt from its arguments
            // without the holder object.
            bundle.PutInt("holderId", holder.Id);
            fragment.Arguments = bundle;
            return fragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _holder = DataHolderSingleton.Instance.TreeHolderProp.GetHolderById(Arguments.GetInt("holderId")) as TreeHolderBase;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.AlarmViewLayout, container, false);
            _list = view.FindViewById<PinnedSectionListView>(Resource.Id.pinnedlist);
            _txtNoAlarms = view.FindViewById<TextView>(Resource.Id.txtNoAlarms);
            _list.ItemClick += List_ItemClick;
            return view;
        }

        public override async void OnResume()
        {
            base.OnResume();
            AlarmList data = null;
            try
            {
                // With no holder, data stays null, as it does when loading throws DataNotAvaible
                // or ConnectionNotAvaible; a cancelled load leaves the screen as it was.
                data = _holder == null ? null : await _holder.AlarmLoader.GetNewData(true);
            }
            catch (DataNotAvaible)
            {
            }
            catch (ConnectionNotAvaible)
            {
            }
            catch (RequestIsCancelledException)
            {
                return;
            }
            if (!IsAdded)
                return;

            _items = new List<AlarmItem>();
            if (data?.Alarms != null)
            {
                foreach (var target in data.Alarms.GroupBy(a => a.TargetName))
                {
                    // Groups keep the order in which each target first appears: alarms for A, B, A
                    // give a header "A" with count 2, both A alarms newest first, then "B" with
                    // count 1.
                    _items.Add(new AlarmItem { Type = (int)AlarmItem.ItemType.Separator, Header = target.Key, AlarmCount = target.Count() });
                    _items.AddRange(target.OrderByDescending(a => a.Time).Select(a => new AlarmItem { Type = (int)AlarmItem.ItemType.Item, Alarm = a }));
                }
            }
            // The text is chosen even when it stays hidden: a failed load explains an empty list,
            // while loaded data without alarms says none were found.
            _txtNoAlarms.Text = Resources.GetString(data == null ? Resource.String.alarmLoadFailedError : Resource.String.NoAlarmsFound);
            _txtNoAlarms.Visibility = _items.Count == 0 ? ViewStates.Visible : ViewStates.Gone;
            _list.Adapter = new AlarmAdapter(Activity, Resource.Layout.AlarmItem, Resource.Id.txtAlarmText, _items);
        }

        private void List_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var alarm = _items[e.Position].Alarm;
            // Header rows carry no Alarm, so clicks on them are ignored here too.
            if (alarm == null || alarm.Acknowledged)
                return;
            var activity = (AlarmActivity)Activity;
            activity.CurrentAlarm = alarm;
            // The alarm is acknowledged at its own target, which may lie below the listed holder.
            activity.CurrentHolder = DataHolderSingleton.Instance.TreeHolderProp.GetHolderById(alarm.TargetId) as TreeHolderBase ?? _holder;
            activity.SwitchScreens(new AcknowledgeFragment(activity.CurrentAlarm, activity.CurrentHolder));
        }
    }
}
