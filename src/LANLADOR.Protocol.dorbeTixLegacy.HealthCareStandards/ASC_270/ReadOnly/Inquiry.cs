using LANLADOR.Protocol.dorbeTixLegacy.HealthCareStandards.SegmentDetail.ReadOnly;
using LANLADOR.Serialization.EDI.Abstractions;

namespace LANLADOR.Protocol.dorbeTixLegacy.HealthCareStandards.ASC_270.ReadOnly
{
    /// <summary>
    /// Builds each source, receiver and subscriber part from a fixed segment position in the
    /// document, so the document must have at least 12 segments or indexing fails.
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
            // The dependent views are read from the dependent loop: the segments after the HL whose
            // level code is 23, up to the next HL. A view whose segment is not there stays null.
            var dependentLoop = document.GetSegments()
                .SkipWhile(segment => segment.GetId() != "HL" || segment.GetElements()[2].GetNodes().FirstOrDefault().GetValue() != "23")
                .Skip(1)
                .TakeWhile(segment => segment.GetId() != "HL")
                .ToList();
            IEDISegment? FindDependentSegment(string id) => dependentLoop.FirstOrDefault(segment => segment.GetId() == id);
            DependentName = FindDependentSegment(DependentName.DETAIL_CODE) is { } name ? new DependentName(name) : null;
            DependentDemographicInformation = FindDependentSegment(DependentDemographicInformation.DETAIL_CODE) is { } demographics ? new DependentDemographicInformation(demographics) : null;
            DependentRelationship = FindDependentSegment(DependentRelationship.DETAIL_CODE) is { } relationship ? new DependentRelationship(relationship) : null;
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
