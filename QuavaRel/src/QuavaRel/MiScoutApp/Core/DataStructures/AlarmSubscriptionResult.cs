/*
 * Carries the outcome of an alarm subscription: a success flag and an error text.
 */
namespace QuavaRel.MiScoutApp.Core.DataStructures
{
    public class AlarmSubscriptionResult
    {
        public string error { get; set; }
        public bool result { get; set; }
    }
}
