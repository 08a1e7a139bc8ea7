/*
 * Maps a REF segment onto a qualifier and an identifier: the constructor stores the segment, then
 * copies the first node of element 0 into ReferenceIdentificationQualifier and that of element 1
 * into ReferenceIdentification.
 */
using LANLADOR.Serialization.EDI.Abstractions;

namespace LANLADOR.Protocol.dorbeTixLegacy.HealthCareStandards.SegmentDetail.ReadOnly
{
    public class InformationReceiverAdditionalIdentification
    {
        public const string DETAIL_CODE = "REF";

        public string? ReferenceIdentificationQualifier { get; set; }
        public string? ReferenceIdentification { get; set; }


        private readonly IEDISegment _segment;

        private InformationReceiverAdditionalIdentification() { }

        public InformationReceiverAdditionalIdentification(IEDISegment segment)
        {
            _segment = segment;

            LoadReferenceIdentificationQualifier();
            LoadReferenceIdentification();
        }

        private void LoadReferenceIdentificationQualifier()
        {
            var element = _segment.GetElements()[0];

            if (element is null)
            {
                return;
            }

            ReferenceIdentificationQualifier = element.GetNodes().FirstOrDefault().GetValue();
        }

        /// <summary>
        /// The qualifier and the identifier are read independently, so a null element for one
        /// leaves only that property null, and nothing ties the identifier to its qualifier.
        /// </summary>
        private void LoadReferenceIdentification()
        {
            var element = _segment.GetElements()[1];

            if (element is null)
            {
                return;
            }

            ReferenceIdentification = element.GetNodes().FirstOrDefault().GetValue();
        }
    }
}
