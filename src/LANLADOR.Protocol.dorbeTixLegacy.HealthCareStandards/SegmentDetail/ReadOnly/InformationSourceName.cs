/*
 * Maps the information source's NM1 segment to nine nullable strings, reading element indexes 0 to
 * 8. The segment is stored first and each Load method then takes the first node's value from one
 * element into one property, skipping elements that are null. Inquiry passes in the document's
 * segment at position 5, so whatever segment sits there is read with this layout.
 */
using LANLADOR.Serialization.EDI.Abstractions;

namespace LANLADOR.Protocol.dorbeTixLegacy.HealthCareStandards.SegmentDetail.ReadOnly
{
    /// <summary>
    /// Read-only view of the source's NM1 segment. It has the same element layout as
    /// InformationReceiverName.
    /// </summary>
    public class InformationSourceName
    {
        /// <summary>
        /// Not consulted when the view is built: Inquiry supplies the segment by position and the
        /// constructor reads it without checking its id.
        /// </summary>
        public const string DETAIL_CODE = "NM1";

        /// <summary>
        /// Public setters let callers overwrite any value after construction; the stored segment is
        /// not read again or changed.
        /// </summary>
        public string? EntityIdCode { get; set; }
        public string? EntityTypeQualifier { get; set; }
        public string? FirstName { get; set; }
        /// <summary>
        /// Stays null when the element is absent.
        /// </summary>
        public string? IdCode { get; set; }
        public string? IdCodeQualifier { get; set; }
        public string? LastName { get; set; }
        public string? MiddleName { get; set; }
        public string? NamePrefix { get; set; }
        public string? NameSuffix { get; set; }

        /// <summary>
        /// Kept after construction but only read by the Load methods, which need it assigned first.
        /// </summary>
        private readonly IEDISegment _segment;

        /// <summary>
        /// Builds nothing: _segment and every property stay null, and only code inside the class
        /// can call it.
        /// </summary>
        private InformationSourceName() { }

        public InformationSourceName(IEDISegment segment)
        {
            // Each Load writes one distinct property and reads only _segment, so the values do not
            // depend on call order.
            _segment = segment;

            // Loads follow element order 0 through 8.
            LoadEntityIdCode();
            LoadEntityTypeQualifier();
            LoadLastName();
            LoadFirstName();
            LoadMiddleName();
            LoadNamePrefix();
            LoadNameSuffix();
            LoadIdCodeQualifier();
            LoadIdCode();
        }

        private void LoadEntityIdCode()
        {
            // Index 0 is the first element after the segment id.
            var element = _segment.GetElements()[0];

            if (element is null)
            {
                return;
            }

            // With elements NM1*e0*e1*NAME, the loads set EntityIdCode to e0, EntityTypeQualifier
            // to e1 and LastName to NAME; nodes after the first in an element are ignored.
            EntityIdCode = element.GetNodes().FirstOrDefault().GetValue();
        }

        private void LoadEntityTypeQualifier()
        {
            var element = _segment.GetElements()[1];

            if (element is null)
            {
                return;
            }

            EntityTypeQualifier = element.GetNodes().FirstOrDefault().GetValue();
        }

        private void LoadFirstName()
        {
            var element = _segment.GetElements()[3];

            if (element is null)
            {
                return;
            }

            FirstName = element.GetNodes().FirstOrDefault().GetValue();
        }

        private void LoadIdCode()
        {
            var element = _segment.GetElements()[8];

            if (element is null)
            {
                return;
            }

            IdCode = element.GetNodes().FirstOrDefault().GetValue();
        }

        private void LoadIdCodeQualifier()
        {
            var element = _segment.GetElements()[7];

            if (element is null)
            {
                return;
            }

            // Loaded separately from IdCode at index 8, so a qualifier with no id, or an id with
            // no qualifier, is kept as found.
            IdCodeQualifier = element.GetNodes().FirstOrDefault().GetValue();
        }

        private void LoadLastName()
        {
            // Index 2 holds the last name or the organisation name, depending on the entity type
            // qualifier.
            var element = _segment.GetElements()[2];

            if (element is null)
            {
                return;
            }

            LastName = element.GetNodes().FirstOrDefault().GetValue();
        }

        private void LoadMiddleName()
        {
            var element = _segment.GetElements()[4];

            if (element is null)
            {
                return;
            }

            MiddleName = element.GetNodes().FirstOrDefault().GetValue();
        }

        private void LoadNamePrefix()
        {
            var element = _segment.GetElements()[5];

            if (element is null)
            {
                return;
            }

            NamePrefix = element.GetNodes().FirstOrDefault().GetValue();
        }

        private void LoadNameSuffix()
        {
            var element = _segment.GetElements()[6];

            if (element is null)
            {
                return;
            }

            NameSuffix = element.GetNodes().FirstOrDefault().GetValue();
        }
    }
}
