/*
 * Reads the subscriber's NM1 segment into seven nullable strings for the name parts and id. After
 * the segment is stored, each Load method takes one fixed element index, reads the value of its
 * first node and leaves the property null when the element is null. Inquiry passes the document's
 * segment at position 10, so the layout is assumed, not checked.
 */
using LANLADOR.Serialization.EDI.Abstractions;

namespace LANLADOR.Protocol.dorbeTixLegacy.HealthCareStandards.SegmentDetail.ReadOnly
{
    /// <summary>
    /// Read-only view of the subscriber's NM1 segment. Element indexes start at 0 after the segment
    /// id.
    /// </summary>
    public class SubscriberName
    {
        /// <summary>
        /// The constructor never compares the segment's id with this value, so any segment passed
        /// in is read with the NM1 layout.
        /// </summary>
        public const string DETAIL_CODE = "NM1";

        public string? FirstName { get; set; }
        /// <summary>
        /// Stays null if the element is absent.
        /// </summary>
        public string? IdCode { get; set; }
        public string? IdCodeQualifier { get; set; }
        public string? LastName { get; set; }
        public string? MiddleName { get; set; }
        public string? NamePrefix { get; set; }
        public string? NameSuffix { get; set; }

        /// <summary>
        /// Assigned before the Load calls, which all index into it; it is not read after
        /// construction.
        /// </summary>
        private readonly IEDISegment _segment;

        private SubscriberName() { }

        public SubscriberName(IEDISegment segment)
        {
            _segment = segment;

            // Elements 0 and 1 are not loaded, so this view exposes no entity codes; the loads
            // cover indexes 2 through 8, and their order does not affect the values.
            LoadFirstName();
            LoadMiddleName();
            LoadLastName();
            LoadNamePrefix();
            LoadNameSuffix();
            LoadIdCodeQualifier();
            LoadIdCode();
        }

        private void LoadFirstName()
        {
            var element = _segment.GetElements()[3];

            if (element is null)
            {
                return;
            }

            // Given NM1*e0*e1*LAST*FIRST*MIDDLE, this sets FirstName to FIRST; later nodes within
            // the element are not read.
            FirstName = element.GetNodes().FirstOrDefault().GetValue();
        }

        private void LoadIdCodeQualifier()
        {
            var element = _segment.GetElements()[7];

            if (element is null)
            {
                return;
            }

            IdCodeQualifier = element.GetNodes().FirstOrDefault().GetValue();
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

        private void LoadLastName()
        {
            // Last name is at index 2, before the first name at index 3.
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
