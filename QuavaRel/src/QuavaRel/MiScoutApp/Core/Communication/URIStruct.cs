/*
 * Holds one request's relative URL, its log description and a login flag. A null url or
 * description throws NullReferenceException at construction, and the flag defaults to false and
 * stays writable.
 */
namespace QuavaRel.MiScoutApp.Core.Communication
{
    using System;

    public class URIStruct
    {
        public URIStruct(string url, string description, bool loginOperation = false)
        {
            if (url == null) { throw new NullReferenceException("URIStruct null arg"); }
            if (description == null) { throw new NullReferenceException("URIStruct null arg"); }

            URI = url;
            Description = description;
            this.LoginOperation = loginOperation;
        }

        public string URI { get; private set; }

        public string Description { get; private set; }

        public bool LoginOperation { get; set; }
    }
}
