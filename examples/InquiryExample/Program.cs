/*
 * Reads the EDI text in the file named by the first argument, parses it into an EDIDocument, wraps
 * that in an Inquiry and prints one line each for the payer, the receiver and the subscriber.
 */
using LANLADOR.Protocol.dorbeTixLegacy.HealthCareStandards.ASC_270.ReadOnly;
using LANLADOR.Protocol.HealthCare.EligibilityBenefit.ASC_270;
using LANLADOR.Serialization.EDI.Parsers;

namespace InquiryExample
{
    /// <summary>
    /// Example for the LANLADOR.Protocol libraries: prints the named parts of the desktop 270 inquiry in
    /// the file named by the argument.
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            // With no argument, args[0] throws IndexOutOfRangeException before any file is read.
            var inquiry = new Inquiry(EDISerializer.Default.Deserialize<EDIDocument>(File.ReadAllText(args[0])));

            var payer = inquiry.InformationSourceName;
            Console.WriteLine($"Payer:      {payer.LastName} ({payer.IdCodeQualifier} {payer.IdCode})");

            var receiver = inquiry.InformationReceiverName;
            var identification = inquiry.InformationReceiverAdditionalIdentification;
            // Only the two named qualifiers get a spelled-out label; any other value is captured
            // by the var pattern and printed after "reference qualified", so no qualifier makes
            // the switch throw.
            var kind = identification.ReferenceIdentificationQualifier switch
            {
                ReferenceIdentificationQualifier.SOCIAL_SECURITY_NUMBER => "social security number",
                ReferenceIdentificationQualifier.FEDERAL_TAXPAYERS_IDENTIFICATION_NUMBER => "federal taxpayer's identification number",
                var qualifier => $"reference qualified {qualifier}",
            };
            Console.WriteLine($"Receiver:   {receiver.LastName} {receiver.FirstName} ({receiver.IdCodeQualifier} {receiver.IdCode}), {kind} {identification.ReferenceIdentification}");

            var subscriber = inquiry.SubscriberName;
            var demographics = inquiry.SubscriberDemographicInformation;
            Console.WriteLine($"Subscriber: {subscriber.LastName} {subscriber.FirstName} ({subscriber.IdCodeQualifier} {subscriber.IdCode}), born {demographics.DateOfBirth:yyyy-MM-dd}, gender {demographics.GenderCode}");
        }
    }
}
