using System;
using System.Collections.Generic;
using System.Xml;

namespace MWSClientCsRuntime
{
    /// <summary>
    /// Responses are parsed by a reader class. This class tracks the place within the
    /// XML being read.
    /// </summary>
    public interface IMwsReader
    {
        /// Read an attribute; move the XmlReader's current node to the text contained within
        /// the specified attribute; then parse to an instance of the type specified by the
        /// type parameter.
        ///
        /// The current node must be an element
        T ReadAttribute<T>(String name);

        /// <summary>
        /// Read a value; use the XmlReader to get a string; then parse to an instance of
        /// the type specified by the generic parameter.
        /// </summary>
        /// <typeparam name="T">
        /// the type of the value to read
        /// </typeparam>
        T ReadValue<T>();

        /// <summary>
        /// Read a value from a child of the current element. Sets the current node to the
        /// child before reading the text. (Or writes the value to that child.)
        /// </summary>
        T Read<T>(String name);
        /// <summary>
        /// Reads the repeated memberName children of the current element into a list.
        /// </summary>
        List<T> ReadList<T>(String memberName);
        /// <summary>
        /// Like the one-name overload, but it first steps into the child element called name that
        /// wraps the list.
        /// </summary>
        List<T> ReadList<T>(String name, String memberName);
        /// <summary>
        /// Returns the unread children of the current element as raw XmlElements, without typed
        /// parsing.
        /// </summary>
        List<XmlElement> ReadAny();
    }
}
