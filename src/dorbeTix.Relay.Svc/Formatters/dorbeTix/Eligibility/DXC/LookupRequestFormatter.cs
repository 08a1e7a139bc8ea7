/*
 * Rewrites an X12 EDI document by stripping line breaks, re-parsing the text into segments,
 * applying four edits in a fixed order and serializing the result into the new document's
 * Stringfied text. The sender ids in ISA and GS get a trailing space, the first DMG*D8 and REF*6P
 * segments trade places, the REF*6P values other than the 6P qualifier become 0000, and REF*SY
 * segments are removed. Each removal queues a decrement of the count in the next SE segment. The
 * IDocument overloads only check the type and then delegate to the IEDIDocument ones.
 */
using LANLADOR.Serialization.Abstractions;
using LANLADOR.Serialization.EDI.Abstractions;
using LANLADOR.Serialization.EDI.Parsers;

using dorbeTix.Relay.Svc.Formatters.Global;

using System.Threading;
using System.Threading.Tasks;

namespace dorbeTix.Relay.Svc.Formatters.dorbeTix.Eligibility.DXC
{
    internal sealed class LookupRequestFormatter : IEDIFormatter, IDocumentFormatter
    {
        #region Methods

        public IEDIDocument Format(IEDIDocument document)
        {
            // CR and LF characters are stripped from the whole text, including any inside element
            // values, and the text is then parsed into a fresh EDIDocument. The incoming document
            // object is only read.
            var content = document.AsString()
                                  .Replace("\r", "")
                                  .Replace("\n", "");

            var ediDocument = EDISerializer.Default.Deserialize<EDIDocument>(content);

            // The sender-id and SE-count edits only attach formatters to nodes, so they take
            // effect when Serialize runs below. The swap, the zeroing and the removal change the
            // segment list and node values directly.
            ediDocument = AppendSpaceToSenderIds(ediDocument);
            ediDocument = SwapDMGD8AndREF6P(ediDocument);
            ediDocument = WriteZeroesToSegmentREF6P(ediDocument);
            ediDocument = RemoveSegmentREFSY(ediDocument);

            // The attached formatters act here, so Stringfied carries the added spaces and the
            // lowered SE counts.
            ediDocument.Stringfied = (string)EDISerializer.Default.Serialize(ediDocument);

            return ediDocument;
        }

        /// <summary>
        /// Only IEDIDocument input is accepted. Null throws ArgumentNullException, and any other
        /// IDocument, such as TextDocument, throws InvalidOperationException.
        /// </summary>
        public IDocument Format(IDocument value)
        {
            ArgumentNullException.ThrowIfNull(value, nameof(value));
            if (value is not IEDIDocument ediDocument)
                throw new InvalidOperationException($"Document of tyope {value.GetType()} is not supported by {nameof(LookupRequestFormatter)}");

            return Format(ediDocument);
        }

        /// <summary>
        /// All the work runs synchronously, and the token is checked once before formatting starts,
        /// not during it.
        /// </summary>
        public async Task<IEDIDocument> FormatAsync(IEDIDocument value, CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();

            value = Format(value);

            return await Task.FromResult(value);
        }

        public async Task<IDocument> FormatAsync(IDocument value, CancellationToken cancellationToken = default)
        {
            ArgumentNullException.ThrowIfNull(value, nameof(value));
            if (value is not IEDIDocument ediDocument)
                throw new InvalidOperationException($"Document of tyope {value.GetType()} is not supported by {nameof(LookupRequestFormatter)}");

            return await FormatAsync(ediDocument, cancellationToken);
        }

        public string GetName()
        {
            return "DORBETIX_DESKTOP_ELIGIBILITY_CHC_EDI_INPUT";
        }

        /// <summary>
        /// Returns the first segment at or after index whose Id matches segmentId
        /// case-insensitively, or null for a negative index or when no match remains. For example,
        /// with segments [ST, REF, SE], index 1 and "SE", it checks REF and then returns SE.
        /// </summary>
        private static EDISegment FindNextSegmentFrom(EDIDocument document, string segmentId, int index)
        {
            ArgumentNullException.ThrowIfNull(document, nameof(document));
            ArgumentException.ThrowIfNullOrEmpty(segmentId, nameof(segmentId));

            if (index < 0)
                return null;

            while (index < document.Segments.Count)
            {
                var segment = document.Segments[index];
                if (segment.Id.Equals(segmentId, StringComparison.OrdinalIgnoreCase))
                    return segment;

                index += 1;
            }

            return null;
        }

        /// <summary>
        /// This check and the NM1*1P, REF*6P and REF*SY checks below match the segment id and then
        /// look for the qualifier in any node of any element, not at a fixed position. A null
        /// segment gives false.
        /// </summary>
        private static bool IsDMGD8(EDISegment segment, StringComparison stringComparison = StringComparison.OrdinalIgnoreCase)
        {
            if (segment == null)
                return false;

            return segment.GetId().Equals("DMG", stringComparison)
                && segment.GetElements().Any(y => y.GetNodes().Any(z => z.GetValue().Equals("D8", stringComparison))); // DMG*D8
        }

        private static bool IsGS(EDISegment segment, StringComparison stringComparison = StringComparison.OrdinalIgnoreCase)
        {
            if (segment == null)
                return false;

            return segment.GetId().Equals("GS", stringComparison);  // GS
        }

        private static bool IsISA(EDISegment segment, StringComparison stringComparison = StringComparison.OrdinalIgnoreCase)
        {
            if (segment == null)
                return false;

            return segment.GetId().Equals("ISA", stringComparison); // ISA
        }

        private static bool IsNM11P(EDISegment segment, StringComparison stringComparison = StringComparison.OrdinalIgnoreCase)
        {
            if (segment == null)
                return false;

            return segment.GetId().Equals("NM1", stringComparison)
                && segment.GetElements().Any(y => y.GetNodes().Any(z => z.GetValue().Equals("1P", stringComparison))); // NM1*1P
        }

        private static bool IsREF6P(EDISegment segment, StringComparison stringComparison = StringComparison.OrdinalIgnoreCase)
        {
            if (segment == null)
                return false;

            return segment.GetId().Equals("REF", stringComparison)
                && segment.GetElements().Any(y => y.GetNodes().Any(z => z.GetValue().Equals("6P", stringComparison))); // REF*6P
        }

        private static bool IsREFSY(EDISegment segment, StringComparison stringComparison = StringComparison.OrdinalIgnoreCase)
        {
            if (segment == null)
                return false;

            return segment.GetId().Equals("REF", stringComparison)
                && segment.GetElements().Any(y => y.GetNodes().Any(z => z.GetValue().Equals("SY", stringComparison))); // REF*SY
        }

        /// <summary>
        /// Adds a trailing-space formatter to Nodes[1] of Elements[5] in the first ISA and to
        /// Nodes[1] of Elements[1] in the first GS.
        /// </summary>
        private static EDIDocument AppendSpaceToSenderIds(EDIDocument document)
        {
            ArgumentNullException.ThrowIfNull(document, nameof(document));

            var segment = document.Segments.FirstOrDefault(x => IsISA(x));
            // Elements[5] exists only when the count is above 5; otherwise the document is
            // returned unedited.
            if (segment == null || segment.Elements.Count <= 5)
                return document;

            var element = segment.Elements[5].Nodes[1];
            if (element == null)
                return document;

            // The formatter is added to an existing list rather than replacing it, so formatters
            // already on the node are kept.
            if (element.SerializationFormatters == null)
                element.SerializationFormatters = [new RawStringWithSpaceFormatter()];
            else
                element.SerializationFormatters.Add(new RawStringWithSpaceFormatter());

            // A missing ISA returns before this point, so GS is edited only after the ISA edit has
            // been made.
            segment = document.Segments.FirstOrDefault(x => IsGS(x));
            if (segment == null || segment.Elements.Count <= 1)
                return document;

            element = segment.Elements[1].Nodes[1];
            if (element == null)
                return document;

            if (element.SerializationFormatters == null)
                element.SerializationFormatters = [new RawStringWithSpaceFormatter()];
            else
                element.SerializationFormatters.Add(new RawStringWithSpaceFormatter());

            return document;
        }

        /// <summary>
        /// Replaces every node value in the first REF*6P segment with 0000, except nodes equal to
        /// 6P; for example, a node holding 12345 becomes 0000 while the 6P node is kept.
        /// </summary>
        private static EDIDocument WriteZeroesToSegmentREF6P(EDIDocument document)
        {
            ArgumentNullException.ThrowIfNull(document, nameof(document));

            var segment = document.Segments.FirstOrDefault(x => IsREF6P(x));
            if (segment == null)
                return document;

            foreach (var element in segment.Elements)
            {
                foreach (var node in element.Nodes)
                {
                    if (!node.Value.Equals("6P", StringComparison.OrdinalIgnoreCase))   // REF*6P
                        node.Value = "0000";
                }
            }

            return document;
        }

        /// <summary>
        /// When the first NM1*1P is directly followed by a REF*SY, scanning starts after that
        /// REF*SY, so it and every segment before it, including any earlier REF*SY, are kept.
        /// Otherwise every REF*SY is removed. For example, [NM1*1P, REF*SY, DMG, REF*SY, SE] keeps
        /// the first REF*SY and removes the second.
        /// </summary>
        private static EDIDocument RemoveSegmentREFSY(EDIDocument document)
        {
            ArgumentNullException.ThrowIfNull(document, nameof(document));

            var index = -1;
            var segment = document.Segments.FirstOrDefault(x => IsNM11P(x));
            if (segment != null)
            {
                var nextIndex = document.Segments.IndexOf(segment) + 1;
                if (document.Segments.Count > nextIndex && IsREFSY(document.Segments[nextIndex]))
                    index = nextIndex;  // index is positive if NM1*1P is followed by REF*SY
            }

            var scanIndex = 0;
            if (index >= 0)
                scanIndex = index + 1;

            while (scanIndex < document.Segments.Count)
            {
                segment = document.Segments[scanIndex];
                // After a removal scanIndex is not advanced, because the following segment has
                // shifted into that slot. The SE search starts there, so it reaches the next SE
                // after the removed segment. Each removal adds one more DecrementIntegerFormatter
                // to that SE count node.
                if (IsREFSY(segment) && document.Segments.Remove(segment))
                    document = UpdateNextSECount(document, scanIndex);
                else
                    scanIndex += 1;
            }

            return document;
        }

        /// <summary>
        /// Exchanges the list positions of the first DMG*D8 and the first REF*6P, leaving their
        /// contents unchanged; if either is absent, nothing moves. For example, with DMG*D8 at 4
        /// and REF*6P at 6, REF*6P ends at 4 and DMG*D8 at 6.
        /// </summary>
        private static EDIDocument SwapDMGD8AndREF6P(EDIDocument document)
        {
            ArgumentNullException.ThrowIfNull(document, nameof(document));

            var dmgD8Segment = document.Segments.FirstOrDefault(x => IsDMGD8(x));
            if (dmgD8Segment == null)
                return document;

            var dmgD8Index = document.Segments.IndexOf(dmgD8Segment);
            
            var ref6PSegment = document.Segments.FirstOrDefault(x => IsREF6P(x));
            if (ref6PSegment == null)
                return document;

            var ref6PIndex = document.Segments.IndexOf(ref6PSegment);
            
            document.Segments[ref6PIndex] = dmgD8Segment;
            document.Segments[dmgD8Index] = ref6PSegment;

            return document;
        }

        /// <summary>
        /// Marks the first node of the first element of the next SE at or after index for decrement
        /// at serialization. If no SE or node is found, the document is returned unedited.
        /// </summary>
        private static EDIDocument UpdateNextSECount(EDIDocument document, int index)
        {
            var segment = FindNextSegmentFrom(document, "SE", index);
            var element = segment?.Elements.FirstOrDefault();
            var node = element?.Nodes.FirstOrDefault();
            if (node != null)
            {
                if (node.SerializationFormatters == null)
                    node.SerializationFormatters = [new DecrementIntegerFormatter()];
                else
                    node.SerializationFormatters.Add(new DecrementIntegerFormatter());
            }

            return document;
        }

        #endregion Methods
    }
}
