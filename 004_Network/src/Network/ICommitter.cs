using System.Collections.Generic;

namespace Network
{
    /// <summary>
    /// Writes the rows of one master table, as received from the server, into the local database.
    /// </summary>
    public interface ICommitter
    {
        /// <summary>True once the rows handed to commit are written.</summary>
        bool Completed { get; }

        /// <summary>Keeps the rows for a later commit.</summary>
        void stage(IEnumerable<object> data);

        void commit();
    }
}
