/*
 * Carries the outcome of a login. The failure constructor sets the error message and cancel flag,
 * and the success constructor sets the associate id and the alarm and remote-control permissions.
 * The third sets only Succeeded, leaving the rest false or null. Cancelled and AssocId stay
 * writable afterwards.
 */
namespace QuavaRel.MiScoutApp.Core.Communication
{
    public class LoginResult
    {
        public bool Succeeded { get; private set; }
        public bool Cancelled { get; set; }
        public string ExceptionMessage { get; private set; }
        public string AssocId { get; set; }
        public bool AlarmsAllowed { get; private set; }
        public bool RemoteControlAllowed { get; private set; }

        public LoginResult(string exceptionMessage, bool cancelled)
        {
            Succeeded = false;
            Cancelled = cancelled;
            ExceptionMessage = exceptionMessage;
        }

        public LoginResult(string assocId, bool allowAlarms, bool allowRemoteControl)
        {
            AssocId = assocId;
            Succeeded = true;
            AlarmsAllowed = allowAlarms;
            RemoteControlAllowed = allowRemoteControl;
        }

        public LoginResult(bool succeded)
        {
            Succeeded = succeded;
        }
    }
}
