namespace QuavaRel.MiScoutApp.Core.Holders
{
    /// <summary>
    /// Cancellation token for cancelling all active requests.
    /// </summary>
    public interface IRequestCanceller
    {
          /// <summary>
          /// Cancels every active request at once, not one by one.
          /// </summary>
          void CancelAll();
    }
}
