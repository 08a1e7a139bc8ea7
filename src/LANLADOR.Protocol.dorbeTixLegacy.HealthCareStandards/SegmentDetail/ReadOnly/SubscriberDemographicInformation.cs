/*
 * Turns a DMG segment into date format, birth date and gender properties; the constructor keeps
 * the segment and runs three loaders that read elements 0, 1 and 2, each taking the value of the
 * first node of its element.
 */
using LANLADOR.Serialization.EDI.Abstractions;
using System.Globalization;

namespace LANLADOR.Protocol.dorbeTixLegacy.HealthCareStandards.SegmentDetail.ReadOnly
{
    public class SubscriberDemographicInformation
    {
        public const string DETAIL_CODE = "DMG";

        public string? DateFormat { get; set; }
        public DateTime? DateOfBirth { get; set; }
        public string? GenderCode { get; set; }

        private readonly IEDISegment _segment;

        private SubscriberDemographicInformation() { }

        public SubscriberDemographicInformation(IEDISegment segment)
        {
            _segment = segment;

            LoadDateTimeFormat();
            LoadDOB();
            LoadGenderCode();
        }

        private void LoadDateTimeFormat()
        {
            var element = _segment.GetElements()[0];

            if (element is null)
            {
                return;
            }

            DateFormat = element.GetNodes().FirstOrDefault().GetValue();
        }

        private void LoadDOB()
        {
            var element = _segment.GetElements()[1];

            if (element is null)
            {
                return;
            }

            var dob = element.GetNodes().FirstOrDefault().GetValue();
            // A null or empty value is skipped, so DateOfBirth stays null.
            if (string.IsNullOrEmpty(dob))
            {
                return;
            }

            // The pattern is fixed at eight digits, year then month then day, read with the
            // invariant culture whatever DateFormat holds; other text throws FormatException out
            // of the constructor.
            DateOfBirth = DateTime.ParseExact(dob, "yyyyMMdd", CultureInfo.InvariantCulture);
        }

        private void LoadGenderCode()
        {
            var element = _segment.GetElements()[2];

            if (element is null)
            {
                return;
            }

            GenderCode = element.GetNodes().FirstOrDefault().GetValue();
        }
    }
}
