/*
 * Maps configuration MessageFormat values one-to-one onto the service Format enum. Default has no
 * counterpart and throws InvalidCastException, so callers must filter it out first.
 */
using System;
using Endpoint.DentalXChange.SOAP.GEN.Configuration;
using PreliveService;

namespace Endpoint.DentalXChange.SOAP.GEN.Extensions;

internal static class EnumExtensions
{
	public static Format ToDXCFormat(this MessageFormat messageFormat)
	{
		return messageFormat switch
		{
			MessageFormat.EDI => Format.EDI,
			MessageFormat.XML => Format.XML,
			MessageFormat.HTML => Format.HTML,
			MessageFormat.EDIHTML => Format.EDIHTML,
			_ => throw new InvalidCastException($"'{messageFormat}' is not a supported DXC format."),
		};
	}
}
