/*
 * Exception for missing data; PublicMessage stays null after the one-argument constructor, so code
 * that shows it needs a fallback such as Message.
 */
using System;

namespace QuavaRel.MiScoutApp.Core.Exceptions
{
    class DataNotAvaible : Exception
    {
        public string PublicMessage { get; private set; }

        public DataNotAvaible(string message) : base(message) { }

        public DataNotAvaible(string message ,string publicMessage) : base(message)
        {
            PublicMessage = publicMessage;
        }
    }
}
