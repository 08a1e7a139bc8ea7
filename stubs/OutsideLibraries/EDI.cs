// Stand-in for the outside LANLADOR EDI serialization library, which no registry serves: reads and
// writes X12 text with the separators that its ISA segment declares.
using System.Text;
using LANLADOR.Formatting.Abstractions.Generic;
using LANLADOR.Serialization.Abstractions;
using LANLADOR.Serialization.EDI.Abstractions;

namespace LANLADOR.Serialization.EDI.Abstractions
{
    public interface IEDIDocument : IDocument
    {
        IReadOnlyList<IEDISegment> GetSegments();
    }

    public interface IEDISegment
    {
        string GetId();

        /// <summary>
        /// Starts at the first element after the segment id.
        /// </summary>
        IReadOnlyList<IEDIElement> GetElements();
    }

    public interface IEDIElement
    {
        IReadOnlyList<IEDINode> GetNodes();
    }

    public interface IEDINode
    {
        string GetValue();
    }

    public interface IEDIFormatter : IValueFormatter<IEDIDocument>
    {
    }
}

namespace LANLADOR.Serialization.EDI.Parsers
{
    public sealed class EDIDocument : IEDIDocument
    {
        public List<EDISegment> Segments { get; set; } = [];

        public string Stringfied { get; set; }

        public string AsString() => Stringfied;

        public IReadOnlyList<IEDISegment> GetSegments() => Segments;
    }

    public sealed class EDISegment : IEDISegment
    {
        public string Id { get; set; }

        public List<EDIElement> Elements { get; set; } = [];

        public string GetId() => Id;

        public IReadOnlyList<IEDIElement> GetElements() => Elements;
    }

    public sealed class EDIElement : IEDIElement
    {
        public List<EDINode> Nodes { get; set; } = [];

        public IReadOnlyList<IEDINode> GetNodes() => Nodes;
    }

    public sealed class EDINode : IEDINode
    {
        public string Value { get; set; }

        /// <summary>
        /// Applied in order to the value when the document is serialized.
        /// </summary>
        public List<IValueFormatter<string>> SerializationFormatters { get; set; }

        public string GetValue() => Value;
    }

    public sealed class EDISerializer
    {
        public static EDISerializer Default { get; } = new EDISerializer();

        /// <summary>
        /// Splits the text into segments, elements and component nodes; the text itself is kept in
        /// Stringfied. An empty element is one empty node.
        /// </summary>
        public T Deserialize<T>(string text) where T : IEDIDocument
        {
            var (elementSeparator, componentSeparator, segmentTerminator) = FindSeparators(text);
            var document = new EDIDocument { Stringfied = text };

            foreach (var segmentText in text.Split(segmentTerminator).Where(x => x.Length > 0))
            {
                var parts = segmentText.Split(elementSeparator);
                document.Segments.Add(new EDISegment
                {
                    Id = parts[0],
                    Elements = parts.Skip(1)
                                    .Select(x => new EDIElement { Nodes = x.Split(componentSeparator).Select(y => new EDINode { Value = y }).ToList() })
                                    .ToList()
                });
            }

            return (T)(IEDIDocument)document;
        }

        public Task<T> DeserializeAsync<T>(string text, CancellationToken cancellationToken = default) where T : IEDIDocument
        {
            cancellationToken.ThrowIfCancellationRequested();

            return Task.FromResult(Deserialize<T>(text));
        }

        /// <summary>
        /// Writes the segments back as text with the separators of Stringfied, passing each node's
        /// value through its serialization formatters.
        /// </summary>
        public object Serialize(EDIDocument document)
        {
            var (elementSeparator, componentSeparator, segmentTerminator) = FindSeparators(document.Stringfied ?? "");
            var builder = new StringBuilder();

            foreach (var segment in document.Segments)
            {
                builder.Append(segment.Id);
                foreach (var element in segment.Elements)
                {
                    var values = element.Nodes.Select(x => (x.SerializationFormatters ?? []).Aggregate(x.Value, (value, formatter) => formatter.Format(value)));
                    builder.Append(elementSeparator).Append(string.Join(componentSeparator, values));
                }

                builder.Append(segmentTerminator);
            }

            return builder.ToString();
        }

        /// <summary>
        /// The element separator follows "ISA"; the component separator is ISA16, found after the
        /// 16th element separator since a formatted ISA may be longer than its fixed width, and the
        /// segment terminator follows it. Without an ISA, '*', ':' and '~' are used.
        /// </summary>
        private static (char Element, char Component, char Terminator) FindSeparators(string text)
        {
            var index = text.IndexOf("ISA", StringComparison.Ordinal);
            if (index < 0 || index + 3 >= text.Length)
                return ('*', ':', '~');

            var elementSeparator = text[index + 3];
            for (var count = 0; count < 16 && index >= 0; count++)
                index = text.IndexOf(elementSeparator, index + 1);

            if (index < 0 || index + 2 >= text.Length)
                return (elementSeparator, ':', '~');

            return (elementSeparator, text[index + 1], text[index + 2]);
        }
    }
}
