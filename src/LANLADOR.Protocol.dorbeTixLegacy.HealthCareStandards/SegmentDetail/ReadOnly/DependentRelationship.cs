/*
 * Maps an INS segment onto two nullable strings: the constructor stores the segment, then copies
 * the first node of element 0 into YesNoOrResponseCode and that of element 1 into
 * IndividualRelationshipCode.
 */
using LANLADOR.Serialization.EDI.Abstractions;

namespace LANLADOR.Protocol.dorbeTixLegacy.HealthCareStandards.SegmentDetail.ReadOnly
{
    public class DependentRelationship
    {
        public const string DETAIL_CODE = "INS";

        public string? YesNoOrResponseCode { get; set; }
        public string? IndividualRelationshipCode { get; set; }


        private readonly IEDISegment _segment;

        private DependentRelationship() { }

        public DependentRelationship(IEDISegment segment)
        {
            _segment = segment;

            LoadYesNoOrResponseCode();
            LoadIndividualRelationshipCode();
        }

        private void LoadYesNoOrResponseCode()
        {
            // A null element leaves the property at its default null; values are kept as raw
            // strings and are not checked against any code list.
            var element = _segment.GetElements()[0];

            if (element is null)
            {
                return;
            }

            YesNoOrResponseCode = element.GetNodes().FirstOrDefault().GetValue();
        }

        private void LoadIndividualRelationshipCode()
        {
            var element = _segment.GetElements()[1];

            if (element is null)
            {
                return;
            }

            IndividualRelationshipCode = element.GetNodes().FirstOrDefault().GetValue();
        }
    }
}
