using LANLADOR.Protocol.dorbeTixLegacy.HealthCareStandards.SegmentDetail.ReadOnly;
using LANLADOR.Serialization.EDI.Abstractions;

namespace LANLADOR.Protocol.dorbeTixLegacy.HealthCareStandards.ASC_270.ReadOnly
{
    /// <summary>
    /// Builds each part from a fixed segment position in the document, so the document must have at
    /// least 12 segments or indexing fails.
    /// </summary>
    public sealed class Inquiry
    {
        public DependentName DependentName { get; private set; }
        public DependentDemographicInformation DependentDemographicInformation { get; private set; }
        public DependentRelationship DependentRelationship { get; private set; }
        public InformationSourceName InformationSourceName { get; private set; }
        public InformationReceiverAdditionalIdentification InformationReceiverAdditionalIdentification { get; private set; }
        public InformationReceiverName InformationReceiverName { get; private set; }
        public SubscriberDemographicInformation SubscriberDemographicInformation { get; private set; }
        public SubscriberName SubscriberName { get; private set; }

        private Inquiry() { }

        public Inquiry(IEDIDocument document)
        {
            // Segments 10 and 11 feed both the dependent views here and the subscriber views
            // below, so each pair holds the same values.
            DependentName = new DependentName(document.GetSegments()[10]);
            DependentDemographicInformation = new DependentDemographicInformation(document.GetSegments()[11]);
            // Segment 5 is the source's NM1 and segment 7 is the receiver's NM1. The REF at
            // segment 8 is read before the receiver name is built.
            InformationSourceName = new InformationSourceName(document.GetSegments()[5]);
            InformationReceiverAdditionalIdentification = new InformationReceiverAdditionalIdentification(document.GetSegments()[8]);
            InformationReceiverName = new InformationReceiverName(document.GetSegments()[7]);
            SubscriberName = new SubscriberName(document.GetSegments()[10]);
            SubscriberDemographicInformation = new SubscriberDemographicInformation(document.GetSegments()[11]);
        }
    }
}
