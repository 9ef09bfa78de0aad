/*
 * Connection exception carrying a LoginError flag, set only by the constructor, so catch blocks
 * can branch on it.
 */
using System;

namespace QuavaRel.MiScoutApp.Core.Exceptions
{
    class ConnectionNotAvaible : Exception
    {
        public bool LoginError { get; private set; }

        public ConnectionNotAvaible(string message, bool loginError) : base(message)
        {
            LoginError = loginError;
        }
    }
}
