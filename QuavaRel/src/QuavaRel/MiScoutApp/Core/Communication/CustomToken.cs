/*
 * Thread-safe one-way cancellation flag: Cancel sets it under a lock, and callers poll it or get
 * an OperationCanceledException with Message.
 */
using System;

namespace QuavaRel.MiScoutApp.Core.Communication {
	public class CustomToken
	{
		private bool _cancelled;
		private object _lock = new object ();
		public const string Message = "cancelled";

        public CustomToken()
        {
        }

        public bool IsCancellationRequested
		{
			get
			{
				lock (_lock) { return _cancelled; }
			}
		}

		public void ThrowIfCancellationRequested()
		{
			lock (_lock)
			{
				if (_cancelled) { throw new OperationCanceledException(Message); }
			}
		}

		public void Cancel()
		{
			lock (_lock)
			{
				// Repeated Cancel calls return here, so cancelling twice is harmless.
				if (_cancelled) { return; }
				_cancelled = true;
			}
		}
	}
}
