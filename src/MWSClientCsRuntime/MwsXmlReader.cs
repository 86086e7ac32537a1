using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace MWSClientCsRuntime
{
    /// <summary>
    /// Reads a response body. The current element is the one whose children are read; a child
    /// that is an IMwsObject is read by that object while the child is the current element.
    /// </summary>
    public class MwsXmlReader : IMwsReader
    {
        private XmlElement current;

        public MwsXmlReader(XmlElement root)
        {
            current = root;
        }

        public T ReadAttribute<T>(String name)
        {
            XmlAttribute attribute = current.GetAttributeNode(name);
            return attribute == null ? default(T) : Parse<T>(attribute.Value);
        }

        public T ReadValue<T>()
        {
            return Parse<T>(current.InnerText);
        }

        /// <summary>
        /// A missing child gives the type's default: null for objects, strings and nullable values.
        /// </summary>
        public T Read<T>(String name)
        {
            XmlElement child = current[name];
            return child == null ? default(T) : ReadElement<T>(child);
        }

        public List<T> ReadList<T>(String memberName)
        {
            return ReadMembers<T>(current, memberName);
        }

        /// <summary>
        /// A missing wrapper gives an empty list, never null.
        /// </summary>
        public List<T> ReadList<T>(String name, String memberName)
        {
            XmlElement wrapper = current[name];
            return wrapper == null ? new List<T>() : ReadMembers<T>(wrapper, memberName);
        }

        public List<XmlElement> ReadAny()
        {
            List<XmlElement> list = new List<XmlElement>();
            foreach (XmlNode node in current.ChildNodes)
            {
                if (node is XmlElement)
                {
                    list.Add((XmlElement)node);
                }
            }
            return list;
        }

        private List<T> ReadMembers<T>(XmlElement parent, String memberName)
        {
            List<T> list = new List<T>();
            foreach (XmlNode node in parent.ChildNodes)
            {
                if (node is XmlElement && node.LocalName == memberName)
                {
                    list.Add(ReadElement<T>((XmlElement)node));
                }
            }
            return list;
        }

        private T ReadElement<T>(XmlElement element)
        {
            if (!typeof(IMwsObject).IsAssignableFrom(typeof(T)))
            {
                return Parse<T>(element.InnerText);
            }
            IMwsObject value = (IMwsObject)Activator.CreateInstance(typeof(T));
            XmlElement parent = current;
            current = element;
            try
            {
                value.ReadFragmentFrom(this);
            }
            finally
            {
                current = parent;
            }
            return (T)value;
        }

        private static T Parse<T>(String text)
        {
            Type type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            object value;
            if (type == typeof(String))
            {
                value = text;
            }
            else if (type == typeof(Boolean))
            {
                value = XmlConvert.ToBoolean(text.Trim().ToLowerInvariant());
            }
            else if (type == typeof(DateTime))
            {
                value = XmlConvert.ToDateTime(text.Trim(), XmlDateTimeSerializationMode.RoundtripKind);
            }
            else
            {
                value = Convert.ChangeType(text.Trim(), type, CultureInfo.InvariantCulture);
            }
            return (T)value;
        }
    }
}
