using LANLADOR.Protocol.dorbeTixLegacy.HealthCareStandards.ASC_270.ReadOnly;
using LANLADOR.Protocol.HealthCare.EligibilityBenefit.ASC_270;

namespace BackEnd.Tests;

public class InquiryTests
{
    [Fact]
    public void Inquiry_ReadsTheNamedPartsOfTheRequest()
    {
        var inquiry = new Inquiry(Sample.Parse(Sample.Text));

        Assert.Equal(("ACME DENTAL PLAN", "PI", 12345UL),
            (inquiry.InformationSourceName.LastName, inquiry.InformationSourceName.IdCodeQualifier, inquiry.InformationSourceName.IdCode));
        Assert.Equal(("SMITH", "JANE", 1234567893UL),
            (inquiry.InformationReceiverName.LastName, inquiry.InformationReceiverName.FirstName, inquiry.InformationReceiverName.IdCode));
        Assert.Equal(ReferenceIdentificationQualifier.SOCIAL_SECURITY_NUMBER, inquiry.InformationReceiverAdditionalIdentification.ReferenceIdentificationQualifier);
        Assert.Equal("123456789", inquiry.InformationReceiverAdditionalIdentification.ReferenceIdentification);
        Assert.Equal(("DOE", "JOHN", 987654321UL), (inquiry.SubscriberName.LastName, inquiry.SubscriberName.FirstName, inquiry.SubscriberName.IdCode));
        Assert.Equal(new DateTime(1985, 3, 14), inquiry.SubscriberDemographicInformation.DateOfBirth);
        Assert.Equal("M", inquiry.SubscriberDemographicInformation.GenderCode);
    }

    [Fact]
    public void Inquiry_RejectsABirthDateThatIsNotYyyyMMdd()
    {
        Assert.Throws<FormatException>(() => new Inquiry(Sample.Parse(Sample.Text.Replace("*19850314*", "*03/14/1985*"))));
    }
}
