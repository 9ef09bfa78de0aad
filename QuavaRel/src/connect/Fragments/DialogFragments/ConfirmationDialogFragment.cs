/*
 * Shows a yes/no dialog with a given title and message and reports the choice through the callback
 * passed to NewInstance. The dialog cannot be cancelled, so it closes only through a button. Each
 * button invokes the callback with true or false and then dismisses the dialog.
 */
using System;
using Android.App;
using Android.OS;
using Android.Support.V4.App;
using Android.Content;
using Android.Views;
using DialogFragment = Android.Support.V4.App.DialogFragment;

namespace connect.Fragments.DialogFragments
{
    public class ConfirmationDialogFragment : DialogFragment
    {
	    private string _text;
        private string _title;

        private Action<bool> _dialogResultAction;

        public static ConfirmationDialogFragment NewInstance(string text,string title, Action<bool> dialogResultAction)
        {
            // Text, title and callback are kept in fields, not in Arguments, so only this instance
            // carries them.
            return new ConfirmationDialogFragment { _dialogResultAction = dialogResultAction,_text = text ,_title = title};
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
	        var builder = new AlertDialog
		        .Builder(Activity)
		        .SetMessage(_text)
		        .SetCancelable(false)
		        .SetPositiveButton(Resources.GetString(connect.Resource.String.DialogYes), PositiveButtonClicked)
		        .SetNegativeButton(Resources.GetString(connect.Resource.String.DialogNo), NegativeButtonClicked)
		        .SetTitle(_title);

            View view = Activity.LayoutInflater.Inflate(Resource.Layout.Footer, null);
            builder.SetView(view);

            return builder.Create();
        }

        private void PositiveButtonClicked(object sender, DialogClickEventArgs args)
        {
            // The null-conditional call lets a dialog created without a callback still close.
            _dialogResultAction?.Invoke(true);
            Dismiss();
        }

        private void NegativeButtonClicked(object sender, DialogClickEventArgs args)
        {
            _dialogResultAction?.Invoke(false);
            Dismiss();
        }
    }
}
