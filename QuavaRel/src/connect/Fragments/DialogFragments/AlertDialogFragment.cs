/*
 * Shows a modal alert with a title, a message, an inflated error layout as its body and one
 * positive button that closes it. NewInstance puts both strings in the arguments bundle, OnCreate
 * reads them back into the fields or falls back to error string resources, and OnCreateDialog
 * builds the dialog from those fields, so OnCreate has to run first.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using System;
using System.Text;

namespace connect.Fragments.DialogFragments
{
    public class AlertDialogFragment : Android.Support.V4.App.DialogFragment
    {
        private string _message;
        private String _dialogTitle;

        public static AlertDialogFragment NewInstance(String message, String dialogTitle)
        {
            AlertDialogFragment alertDialogFragment = new AlertDialogFragment();
            Bundle bundle = new Bundle();

            bundle.PutString("message", message);
            bundle.PutString("dialogTitle", dialogTitle);

            alertDialogFragment.Arguments = bundle;

            return alertDialogFragment;
        }

        /// <summary>
        /// Writes nothing into outState, so after recreation OnCreate takes the texts from
        /// Arguments again.
        /// </summary>
        public override void OnSaveInstanceState(Bundle outState)
        {
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // With no arguments, both texts fall back to the generic error strings.
            _message = Arguments != null ? Arguments.GetString("message") : Resources.GetString(Resource.String.error_message);
            _dialogTitle = Arguments != null ? Arguments.GetString("dialogTitle") : Resources.GetString(Resource.String.DialogTitleError);
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(Activity);
            alert.SetMessage(_message);
            alert.SetPositiveButton(Resources.GetString(Resource.String.DialogPositiveButton), (object sender, DialogClickEventArgs args) =>
            {
                Dismiss();
            });
            alert.SetTitle(_dialogTitle);
            alert.SetView(Activity.LayoutInflater.Inflate(Resource.Layout.error_layout, null));

            return alert.Create();
        }
    }

}
