namespace QuavaRel.MiScoutApp.Core.Communication
{
    /// <summary>
    /// Connection state notifications. Which of these fire depends on whether auto reconnect is on.
    /// </summary>
    public interface IConnectionCallback
    {
        /// <summary>
        /// occurred on Disconnect event if auto reconnect is off
        /// </summary>
        void Disconnected();

        /// <summary>
        /// occurred on Disconnect event if auto reconnect is on
        /// </summary>
        void ReconnectionFailed();

        /// <summary>
        /// occurred on Disconnect event if auto reconnect is on after first try of reconnecting
        /// </summary>
        void Connecting(int reconnectionNumber);

        /// <summary>
        /// occurred iif server connection is sucesfull
        /// </summary>
        void Connected();
    }
}
