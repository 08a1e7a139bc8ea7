/*
 * Maps a DMG segment onto three nullable properties: the constructor stores the segment and loads
 * element 0 as DateFormat, element 1 as DateOfBirth and element 2 as GenderCode, each from the
 * first node of its element.
 */
using LANLADOR.Serialization.EDI.Abstractions;

namespace LANLADOR.Protocol.dorbeTixLegacy.HealthCareStandards.SegmentDetail.ReadOnly
{
    public class DependentDemographicInformation
    {
        public const string DETAIL_CODE = "DMG";

        public string? DateFormat { get; set; }
        public DateTime? DateOfBirth { get; set; }
        public string? GenderCode { get; set; }

        private readonly IEDISegment _segment;

        private DependentDemographicInformation() { }

        public DependentDemographicInformation(IEDISegment segment)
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
            // A null or empty value leaves DateOfBirth null rather than failing the parse.
            if (string.IsNullOrEmpty(dob))
            {
                return;
            }

            // Parsing uses a fixed pattern of four-digit year, two-digit month and two-digit day
            // with the invariant culture, not the DateFormat read earlier; any other text throws
            // FormatException, which escapes the constructor so no instance is created.
            DateOfBirth = DateTime.ParseExact(dob, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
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
