/*
 * Cancellation exception that may carry an association id; the two-argument constructor chains to
 * the one-argument one, and AssocId is otherwise null and stays publicly settable.
 */
using System;

namespace QuavaRel.MiScoutApp.Core.Exceptions
{
    class RequestIsCancelledException : Exception
    {
        public string AssocId { get; set; }
        public RequestIsCancelledException(string message) : base(message)
        {
        }

        public RequestIsCancelledException(string message, string assocId) : this(message)
        {
            AssocId = assocId;
        }
    }
}
