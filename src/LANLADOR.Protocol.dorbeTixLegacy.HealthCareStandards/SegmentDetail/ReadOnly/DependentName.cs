/*
 * Turns one NM1 segment into string properties for the dependent's name and id. The constructor
 * stores the segment, then each Load method reads one fixed element index, takes the value of that
 * element's first node and assigns one property; a null element leaves its property null. Inquiry
 * builds this view from the first NM1 it finds after the HL whose level code is 23 and before the
 * next HL.
 */
using LANLADOR.Serialization.EDI.Abstractions;

namespace LANLADOR.Protocol.dorbeTixLegacy.HealthCareStandards.SegmentDetail.ReadOnly
{
    /// <summary>
    /// Read-only view of an NM1 segment for the dependent. Element indexes start at 0 for the first
    /// element after the segment id.
    /// </summary>
    public class DependentName
    {
        /// <summary>
        /// Inquiry searches the dependent loop for this segment id, so a dependent loop with no NM1
        /// leaves Inquiry.DependentName null.
        /// </summary>
        public const string DETAIL_CODE = "NM1";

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
        /// Read only by the Load methods during construction; it must be assigned before they run,
        /// since each one indexes into it.
        /// </summary>
        private readonly IEDISegment _segment;

        /// <summary>
        /// Leaves the segment and every property null, and being private it cannot be called from
        /// outside the class.
        /// </summary>
        private DependentName() { }

        public DependentName(IEDISegment segment)
        {
            _segment = segment;

            // Indexes 0 and 1 are not read, and each Load touches only its own property, so the
            // call order does not change the result.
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

            // Only the first node is read; any later nodes of the element are dropped.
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
            // Last name is at index 2, ahead of the first name at index 3.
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
