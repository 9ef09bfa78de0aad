/*
 * Shows an error dialog whose OK button offers to send device details and collected logs by email.
 * NewInstance stores the message, title and logs in the fragment's Arguments, OnCreate reads them
 * back into fields, and OnCreateDialog builds the dialog from those fields.
 */
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;

using Build = Android.OS.Build;
using Intent = Android.Content.Intent;
using DialogFragment = Android.Support.V4.App.DialogFragment;

namespace connect.Fragments.DialogFragments
{

    public class LoggerDialogFragment : DialogFragment
    {
        private string _message;
        private string _dialogTitle;
        private string _logs;

        /// <summary>
        /// Recipient placed in the send intent's ExtraEmail.
        /// </summary>
        const string SupportMail = "app@company.example";
        const string EmailSubject = "Connect app crash log";

        public static LoggerDialogFragment NewInstance(string message,string dialogTitle, string logs)
        {
			LoggerDialogFragment frag = new LoggerDialogFragment();

			Bundle args = new Bundle();
            args.PutString("message", message);
            args.PutString("dialogTitle", dialogTitle);
            args.PutString("logs", logs);
            frag.Arguments = args;

            return frag;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
	        base.OnCreate(savedInstanceState);

	        // Without Arguments each field falls back to a string resource; with Arguments, a
	        // missing key yields null.
	        _message = Arguments != null ? Arguments.GetString("message") : Resources.GetString(connect.Resource.String.DefaultLoggerMessage);
            _dialogTitle = Arguments != null ? Arguments.GetString("dialogTitle") : Resources.GetString(connect.Resource.String.ErrorTitle);
	        _logs = Arguments != null ? Arguments.GetString("logs") : Resources.GetString(connect.Resource.String.LoggerTitle);
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
	        var builder = new AlertDialog
		        .Builder(Activity)
		        .SetMessage(_message)
		        .SetTitle(_dialogTitle)
		        .SetNegativeButton(Resources.GetString(connect.Resource.String.DialogCancel), (o, e) =>
		        {
			        Dismiss();
		        })
		        .SetPositiveButton(Resources.GetString(connect.Resource.String.DialogOK), (o, e) =>
		        {
			        var sb = new StringBuilder();
			        sb.Append("Android Version : ").Append(Build.VERSION.SdkInt).Append("\n");
			        // Manufacturer and product are joined with no separator between them.
			        sb.Append("Device Model : ").Append(Build.Manufacturer + Build.Product).Append("\n");
			        sb.Append(_logs);

			        // With null logs nothing is sent, although the body has already been built,
			        // and the button press just closes the dialog.
			        if (_logs == null)
				        return;

			        var email = new Intent(Intent.ActionSend);
			        // message/rfc822 limits the chooser to apps that handle email messages.
			        email.SetType("message/rfc822");
                    email.PutExtra(Intent.ExtraEmail, new[] {SupportMail});
			        email.PutExtra(Intent.ExtraSubject, EmailSubject);
			        email.PutExtra(Intent.ExtraText, sb.ToString());

			        try
			        {
                        // The chooser lets the user pick the mail app each time.
                        StartActivity(Intent.CreateChooser(email, Resources.GetString(connect.Resource.String.SelectEmailProvider)));
			        }
			        catch (ActivityNotFoundException)
			        {
                        // When no app can take the intent, a short toast reports it instead of the
                        // exception escaping.
                        Toast.MakeText(Activity, Resources.GetString(connect.Resource.String.MailClientNotFoundError), ToastLength.Short).Show();
			        }
        });
			View view = Activity.LayoutInflater.Inflate(Resource.Layout.Footer, null);
			builder.SetView(view);

			return builder.Create();
        }
    }
}
