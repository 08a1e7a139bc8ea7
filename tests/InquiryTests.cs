/*
 * Checks that Inquiry reads the named parts of a parsed 270: the payer, provider, subscriber and,
 * when present, dependent names and IDs, along with demographics and relationship.
 */
using LANLADOR.Protocol.dorbeTixLegacy.HealthCareStandards.ASC_270.ReadOnly;
using LANLADOR.Protocol.HealthCare.EligibilityBenefit.ASC_270;

namespace BackEnd.Tests;

public class InquiryTests
{
    [Fact]
    public void Inquiry_ReadsTheNamedPartsOfTheRequest()
    {
        var inquiry = new Inquiry(Sample.Parse(Sample.Text));

        // In the sample, NM1*PR supplies the information source and NM1*1P the receiver.
        Assert.Equal(("ACME DENTAL PLAN", "PI", "12345"),
            (inquiry.InformationSourceName.LastName, inquiry.InformationSourceName.IdCodeQualifier, inquiry.InformationSourceName.IdCode));
        Assert.Equal(("SMITH", "JANE", "1234567893"),
            (inquiry.InformationReceiverName.LastName, inquiry.InformationReceiverName.FirstName, inquiry.InformationReceiverName.IdCode));
        // The receiver's REF*SY maps to SOCIAL_SECURITY_NUMBER. Its value is 123456789, not the
        // 111223333 of the other REF*SY in the request.
        Assert.Equal(ReferenceIdentificationQualifier.SOCIAL_SECURITY_NUMBER, inquiry.InformationReceiverAdditionalIdentification.ReferenceIdentificationQualifier);
        Assert.Equal("123456789", inquiry.InformationReceiverAdditionalIdentification.ReferenceIdentification);
        Assert.Equal(("DOE", "JOHN", "987654321"), (inquiry.SubscriberName.LastName, inquiry.SubscriberName.FirstName, inquiry.SubscriberName.IdCode));
        // The D8 value of DMG is read as yyyyMMdd into a DateTime, while the gender code stays a
        // string.
        Assert.Equal(new DateTime(1985, 3, 14), inquiry.SubscriberDemographicInformation.DateOfBirth);
        Assert.Equal("M", inquiry.SubscriberDemographicInformation.GenderCode);
    }

    [Fact]
    public void Inquiry_ReadsTheDependentLoopAndMemberIdsWithLetters()
    {
        // HL*3's child code changes from 0 to 1, and an HL*4 dependent loop (parent 3, level 23)
        // with NM1*03, DMG and INS is inserted after the REF*SY. The member IDs get a leading
        // letter, so they must be kept as text.
        var inquiry = new Inquiry(Sample.Parse(Sample.Text.Replace("HL*3*2*22*0~", "HL*3*2*22*1~").Replace("MI*987654321~", "MI*W0987654321~")
            .Replace("REF*SY*111223333~", "REF*SY*111223333~HL*4*3*23*0~NM1*03*1*DOE*JANE****MI*W0987654302~DMG*D8*20150601*F~INS*N*19~")));

        Assert.Equal("W0987654321", inquiry.SubscriberName.IdCode);
        Assert.Equal(("JANE", "W0987654302"), (inquiry.DependentName.FirstName, inquiry.DependentName.IdCode));
        Assert.Equal((new DateTime(2015, 6, 1), "F"), (inquiry.DependentDemographicInformation.DateOfBirth, inquiry.DependentDemographicInformation.GenderCode));
        // INS*N*19 splits into the yes/no code and the relationship code.
        Assert.Equal(("N", "19"), (inquiry.DependentRelationship.YesNoOrResponseCode, inquiry.DependentRelationship.IndividualRelationshipCode));
    }

    [Fact]
    public void Inquiry_RejectsABirthDateThatIsNotYyyyMMdd()
    {
        // A slash-separated birth date makes the constructor itself throw, so Inquiry parses the
        // DMG date when it is built.
        Assert.Throws<FormatException>(() => new Inquiry(Sample.Parse(Sample.Text.Replace("*19850314*", "*03/14/1985*"))));
    }
}
