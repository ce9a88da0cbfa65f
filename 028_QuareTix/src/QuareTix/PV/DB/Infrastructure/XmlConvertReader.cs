/*
 * Wraps another XmlReader and forwards every member to it, changing only what NamespaceURI
 * reports. Whenever the inner reader's namespace URI contains a fixed namespace text, this reader
 * reports an empty namespace instead, so consumers see those nodes as unqualified. The wrapper
 * keeps no state of its own, so its position is always the inner reader's position.
 */
using System;
using System.Xml;

namespace QuareTix.PV.DB.Infrastructure
{
    public class XmlConvertReader : XmlReader
    {
        /// <summary>
        /// The reader every member delegates to. It is never checked for null, so a null argument
        /// only fails on the first member call.
        /// </summary>
        private XmlReader _m_inner;
        public XmlConvertReader(XmlReader inner)
        {
            _m_inner = inner;
        }

        public override int AttributeCount
        {
            get { return _m_inner.AttributeCount; }
        }

        public override string BaseURI
        {
            get { return _m_inner.BaseURI; }
        }

        public override void Close()
        {
            _m_inner.Close();
        }

        public override int Depth
        {
            get { return _m_inner.Depth; }
        }

        public override bool EOF
        {
            get { return _m_inner.EOF; }
        }

        public override string GetAttribute(int i)
        {
            return _m_inner.GetAttribute(i);
        }

        public override string GetAttribute(string name, string namespaceURI)
        {
            return _m_inner.GetAttribute(name, namespaceURI);
        }

        public override string GetAttribute(string name)
        {
            return _m_inner.GetAttribute(name);
        }

        public override bool IsEmptyElement
        {
            get { return _m_inner.IsEmptyElement; }
        }

        public override string LocalName
        {
            get { return _m_inner.LocalName; }
        }

        public override string LookupNamespace(string prefix)
        {
            return _m_inner.LookupNamespace(prefix);
        }

        public override bool MoveToAttribute(string name, string ns)
        {
            return _m_inner.MoveToAttribute(name, ns);
        }

        public override bool MoveToAttribute(string name)
        {
            return _m_inner.MoveToAttribute(name);
        }

        public override bool MoveToElement()
        {
            return _m_inner.MoveToElement();
        }

        public override bool MoveToFirstAttribute()
        {
            return _m_inner.MoveToFirstAttribute();
        }

        public override bool MoveToNextAttribute()
        {
            return _m_inner.MoveToNextAttribute();
        }

        public override XmlNameTable NameTable
        {
            get { return _m_inner.NameTable; }
        }

        public override string NamespaceURI
        {
            get
            {
                // The match uses Contains, not equality. Any URI that includes the fixed text, for
                // example one with an extra path segment appended, is also reported as empty.
                if (_m_inner.NamespaceURI.Contains("http://vendor.example/PV"))
                {
                    return "";
                }
                // Nodes in any other namespace keep their URI unchanged.
                return _m_inner.NamespaceURI;
            }
        }

        public override XmlNodeType NodeType
        {
            get { return _m_inner.NodeType; }
        }

        public override string Prefix
        {
            get { return _m_inner.Prefix; }
        }

        /// <summary>
        /// Only the inner reader advances. NamespaceURI is recomputed from the inner reader for
        /// whichever node it now sits on.
        /// </summary>
        public override bool Read()
        {
            return _m_inner.Read();
        }

        public override bool ReadAttributeValue()
        {
            return _m_inner.ReadAttributeValue();
        }

        public override ReadState ReadState
        {
            get { return _m_inner.ReadState; }
        }

        public override void ResolveEntity()
        {
            _m_inner.ResolveEntity();
        }

        public override string Value
        {
            get { return _m_inner.Value; }
        }
    }
}
