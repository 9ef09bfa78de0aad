/*
 * Carries a pushed message's text in the fragment arguments under "message" and shows it in the
 * layout's notificationMessage view.
 */
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;

namespace connect.Fragments
{
    /// <summary>
    /// Shows the text of a pushed message.
    /// </summary>
    public class MessageFragment : Fragment
    {
        public static MessageFragment NewInstance(string message)
        {
            var fragment = new MessageFragment();
            var bundle = new Bundle();
            bundle.PutString("message", message);
            fragment.Arguments = bundle;
            return fragment;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.MessageViewLayout, container, false);
            // Arguments is null for a fragment made without NewInstance; the view then gets null
            // text.
            view.FindViewById<TextView>(Resource.Id.notificationMessage).Text = Arguments?.GetString("message");
            return view;
        }
    }
}
