using System;
using System.Collections.Generic;

namespace MWSClientCsRuntime
{
    /// <summary>
    /// Takes the parameters of a request. A null or empty value is not sent.
    /// </summary>
    public interface IMwsWriter
    {
        /// <summary>
        /// Writes one scalar parameter by name.
        /// </summary>
        void Write(String name, Object value);

        /// <summary>
        /// Writes each member of the list as name.memberName.N, N counted from 1.
        /// </summary>
        void WriteList<T>(String name, String memberName, ICollection<T> list);
    }
}
