/*
 * Sends the core's log calls to the Android log under Constants.Tag at error, warn or info level,
 * putting any sender or error text before a colon.
 */
using System;
using Android.Util;
using QuavaRel.MiScoutApp.Core;

namespace connect.Utility
{
    /// <summary>
    /// Writes the core's log to the Android log under the app's tag.
    /// </summary>
    public class CustomLogger : ILoger
    {
        public void WriteException(Exception exception, string error)
        {
            // Formatting uses the exception's ToString, which adds its type and stack trace.
            Log.Error(Constants.Tag, string.Format("{0}: {1}", error, exception));
        }

        public void WriteWarning(string sender, string text)
        {
            Log.Warn(Constants.Tag, string.Format("{0}: {1}", sender, text));
        }

        public void WriteInfo(string text)
        {
            Log.Info(Constants.Tag, text);
        }

        public void WriteInfo(string sender, string text)
        {
            Log.Info(Constants.Tag, string.Format("{0}: {1}", sender, text));
        }
    }
}
