// Stand-in for the outside LANLADOR XML serialization library, which no registry serves: turns an
// XDocument into a System.Xml document whose elements can be renamed.
using System.Xml;
using System.Xml.Linq;
using LANLADOR.Serialization.Abstractions;
using LANLADOR.Serialization.XML.Abstractions;

namespace LANLADOR.Serialization.XML.Abstractions
{
    public interface IXMLDocument : IDocument
    {
        IXMLElement GetRoot();
    }

    public interface IXMLElement
    {
        /// <summary>
        /// The direct child elements.
        /// </summary>
        IEnumerable<IXMLElement> GetElements();

        string GetName();

        void SetName(string name);
    }
}

namespace LANLADOR.Serialization.XML.Microsoft
{
    public sealed class XDocumentToXmlDocumentSerializer
    {
        public static XDocumentToXmlDocumentSerializer Default { get; } = new XDocumentToXmlDocumentSerializer();

        public IXMLDocument Serialize(XDocument document)
        {
            var xmlDocument = new XmlDocument();
            using (var reader = document.CreateReader())
                xmlDocument.Load(reader);

            return new XmlDocumentAdapter(xmlDocument);
        }

        public Task<IXMLDocument> SerializeAsync(XDocument document, CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();

            return Task.FromResult(Serialize(document));
        }
    }

    internal sealed class XmlDocumentAdapter(XmlDocument document) : IXMLDocument
    {
        public string AsString() => document.OuterXml;

        public IXMLElement GetRoot() => new XmlElementAdapter(document.DocumentElement);
    }

    internal sealed class XmlElementAdapter(XmlElement element) : IXMLElement
    {
        public IEnumerable<IXMLElement> GetElements() => element.ChildNodes.OfType<XmlElement>().Select(x => new XmlElementAdapter(x)).ToList();

        public string GetName() => element.Name;

        /// <summary>
        /// A System.Xml element cannot change its name, so a new element takes its place with the
        /// same attributes and children.
        /// </summary>
        public void SetName(string name)
        {
            var renamed = element.OwnerDocument.CreateElement(name, element.NamespaceURI);
            while (element.Attributes.Count > 0)
                renamed.Attributes.Append(element.Attributes.RemoveAt(0));
            while (element.FirstChild != null)
                renamed.AppendChild(element.FirstChild);

            element.ParentNode.ReplaceChild(renamed, element);
            element = renamed;
        }
    }
}
