namespace LANLADOR.Protocol.HealthCare.EligibilityBenefit.ASC_270
{
    /// <summary>
    /// Qualifier codes for reference identification elements in ASC X12 270 eligibility inquiries.
    /// Values are sent verbatim, so each string must match the X12 code list exactly, including
    /// case and length; most are two characters but the national provider identifier code is three,
    /// so field width must not be assumed. Fields are const, so their values are compiled into
    /// calling assemblies, and changing one here takes effect in a caller only after that caller is
    /// rebuilt. Adding a code is harmless, but renaming or removing one breaks callers at compile
    /// time.
    /// </summary>
    public static class ReferenceIdentificationQualifier
    {
        /// <summary>
        /// State license number
        /// </summary>
        public const string STATE_LICENSE_NUMBER = "0B";

        /// <summary>
        /// Medicare provider number
        /// </summary>
        public const string MEDICARE_PROVIDER_NUMBER = "1C";

        /// <summary>
        /// Medicaid provider number
        /// </summary>
        public const string MEDICAID_PROVIDER_NUMBER = "1D";

        /// <summary>
        /// Facility ID number
        /// </summary>
        public const string FACILITY_ID_NUMBER = "1J";

        /// <summary>
        /// Personal identification number
        /// </summary>
        public const string PERSONAL_IDENTIFICATION_NUMBER = "4A";

        /// <summary>
        /// Contract number
        /// </summary>
        public const string CONTRACT_NUMBER = "CT";

        /// <summary>
        /// Electronic device or industry-assigned identification number used to identify the user, client or product.
        /// </summary>
        public const string ELECTRONIC_DEVICE_PIN_NUMBER = "EL";

        /// <summary>
        /// Submitter identification number
        /// </summary>
        public const string SUBMITTER_IDENTIFICATION_NUMBER = "EO";

        /// <summary>
        /// Centers for Medicare and Medicaid Services (CMS) national provider identifier
        /// </summary>
        public const string CENTERS_FOR_MEDICARE_AND_MEDICAID_SERVICES_NATIONAL_PROVIDER_IDENTIFIER = "HPI";

        /// <summary>
        /// Identifies the assigned user or client account number used singularly, or in combination with other data elements, to identify a user or client. The data element value identifies and uniquely defines the user/client to the entity.
        /// </summary>
        public const string USER_IDENTIFICATION = "JD";

        /// <summary>
        /// Provider plan network identification number
        /// </summary>
        public const string PROVIDER_PLAN_NETWORK_IDENTIFICATION_NUMBER = "N5";

        /// <summary>
        /// Facility network identification number
        /// </summary>
        public const string FACILITY_NETWORK_IDENTIFICATION_NUMBER = "N7";

        /// <summary>
        /// Prior identifier number
        /// </summary>
        public const string PRIOR_IDENTIFIER_NUMBER = "Q4";

        /// <summary>
        /// Social security number
        /// </summary>
        public const string SOCIAL_SECURITY_NUMBER = "SY";

        /// <summary>
        /// Federal taxpayer's identification number
        /// </summary>
        public const string FEDERAL_TAXPAYERS_IDENTIFICATION_NUMBER = "TJ";
    }
}
