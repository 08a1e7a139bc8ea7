/*
 * Implements IEligibilityService and IPlugin by sending an EDI document to a SOAP eligibility
 * service and wrapping the reply. LookupAsync chooses the output format from configuration.
 * CheckEligibilityAsync trims the text, opens a client, builds credentials and calls the service,
 * then rejects replies with a failure status or a maintenance notice. CreateCredentialAsync reads
 * the service id and password from an encrypted key file on every call. Configurator loads
 * configuration once per instance, and every helper reads that shared copy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using ADL.ClaimLifecycle.Abstractions.Eligibility;
using LANLADOR.Path;
using LANLADOR.Plugin.Abstractions;
using LANLADOR.Security.Cryptography.Decryption.Basic;
using LANLADOR.Security.Cryptography.Key;
using LANLADOR.Serialization.Abstractions;
using LANLADOR.Serialization.EDI.Abstractions;
using LANLADOR.Serialization.EDI.Parsers;
using Endpoint.DentalXChange.SOAP.GEN.Configuration;
using Endpoint.DentalXChange.SOAP.GEN.Configuration.Options;
using Endpoint.DentalXChange.SOAP.GEN.Extensions;
using Endpoint.DentalXChange.SOAP.GEN.Model;
using Microsoft.Extensions.Logging;
using PreliveService;

namespace Endpoint.DentalXChange.SOAP.GEN;

public sealed class SOAPService : IEligibilityService, IPlugin
{
	/// <summary>
	/// Every lookup reads these settings, so all lookups on one instance use the values loaded at
	/// construction.
	/// </summary>
	private readonly Configurator _configurator;
	private readonly ILogger? _logger;

	/// <summary>
	/// With no logger, _logger stays null and no log output is written.
	/// </summary>
	public SOAPService()
	{
		_configurator = new Configurator();
	}

	public SOAPService(ILogger logger)
	{
		_logger = logger;
		_configurator = new Configurator(_logger);
	}

	/// <summary>
	/// Only IEDIDocument input is accepted: null throws ArgumentNullException and any other type
	/// throws NotImplementedException. The EDI branch parses the reply back into an IEDIDocument,
	/// while XML, HTML and EDIHTML replies come back as raw-text wrappers.
	/// </summary>
	public async Task<IDocument> LookupAsync(IDocument document, CancellationToken cancellationToken = default)
	{
		ArgumentNullException.ThrowIfNull(document);

		if (document is IEDIDocument ediDocument)
		{
			// Read from configuration on every call, before any network work. A Default setting
			// never reaches this switch because GetOutputFormat skips it.
			Format format = GetOutputFormat();
			switch (format)
			{
				case Format.EDI:
					string ediMessage = await CheckEligibilityAsync(ediDocument.AsString(), format, cancellationToken);
					return await EDISerializer.Default.DeserializeAsync<IEDIDocument>(ediMessage, cancellationToken);

				case Format.XML:
					string xmlMessage = await CheckEligibilityAsync(ediDocument.AsString(), format, cancellationToken);
					return new XMLResponseDocument() { Content = xmlMessage };

				case Format.HTML:
					string htmlMessage = await CheckEligibilityAsync(ediDocument.AsString(), format, cancellationToken);
					return new HTMLResponseDocument() { Content = htmlMessage };

				case Format.EDIHTML:
					return new EDIHTMLResponseDocument() { Content = await CheckEligibilityAsync(ediDocument.AsString(), format, cancellationToken) };

				// None of the four Format members reaches this branch.
				default:
					throw new NotImplementedException($"Format '{format}' is not implemented.");
			}
		}
		else
		{
			throw new NotImplementedException($"{document.GetType()} is not implemented.");
		}
	}

	/// <summary>
	/// Only trims, so interior separators and line breaks stay. Example: "\r\nABC~\r\n" becomes
	/// "ABC~".
	/// </summary>
	private static string FormatEDI(string ediMessage)
	{
		// Remove leading and trailing white space
		return ediMessage.Trim();
	}

	private async Task<string> CheckEligibilityAsync(string ediMessage, Format format, CancellationToken cancellationToken = default)
	{
		// Null or empty text throws here. Whitespace-only text passes this check and is trimmed to
		// an empty Content before sending.
		ArgumentException.ThrowIfNullOrEmpty(ediMessage);
		cancellationToken.ThrowIfCancellationRequested();

		ediMessage = FormatEDI(ediMessage);
		using DwsClient client = OpenClient();
		// Rebuilt from the key file on every call, so a replaced key file takes effect on the next
		// lookup.
		Credentials credential = await CreateCredentialAsync(cancellationToken);
		// With XmlSerializer, a false Specified flag leaves the matching value out of the message,
		// so the flag is set alongside outputFormat.
		textRequest request = new()
		{
			Content = ediMessage,
			outputFormat = format,
			outputFormatSpecified = true
		};

		lookupEligibilityResponse response = await client.lookupEligibilityAsync(credential, request);
		// Any nonzero status code throws, using the service's description as the message. The
		// maintenance check below runs only when the code is 0.
		if (response.@return.Status.code != 0)
		{
			throw new InvalidOperationException(response.@return.Status.description);
		}

		// A zero status can still carry a maintenance notice in its description. The phrase is
		// matched without regard to case.
		if (response.@return.Status.description.Contains("DentalXChange - System Maintenance", StringComparison.OrdinalIgnoreCase))
		{
			throw new InvalidOperationException("DentalXChange is in System Maintenance");
		}

		return response.@return.Content;
	}

	/// <summary>
	/// Eligibility.Credential replaces the default credential as a whole, not field by field.
	/// Example: if Eligibility.Credential sets Client but not UserName, the default's UserName is
	/// ignored and the UserName check throws.
	/// </summary>
	private async Task<Credentials> CreateCredentialAsync(CancellationToken cancellationToken = default)
	{
		CredentialOptions credentialOptions = _configurator.Configuration.WebAPI.DefaultCredential;
		EligibilityOptions eligibilityOptions = _configurator.Configuration.WebAPI.Eligibility;
		if (eligibilityOptions.Credential is not null)
		{
			credentialOptions = eligibilityOptions.Credential;
		}

		// Client and UserName are checked before any file access, so a missing value fails without
		// touching the disk.
		if (string.IsNullOrEmpty(credentialOptions.Client))
		{
			throw new NullReferenceException("The client cannot be null.");
		}

		if (string.IsNullOrEmpty(credentialOptions.UserName))
		{
			throw new NullReferenceException("The user name cannot be null.");
		}

		// The checks and the load below use the path returned by Utils.FormatPath, not the raw
		// KeyFile value.
		string keyFilePath = Utils.FormatPath(credentialOptions.KeyFile);
		if (string.IsNullOrEmpty(keyFilePath))
		{
			throw new NullReferenceException("The key file path cannot be null.");
		}

		// The existence check comes before loading, so a wrong path throws FileNotFoundException
		// naming the formatted path.
		if (!File.Exists(keyFilePath))
		{
			throw new FileNotFoundException($"Key \"{keyFilePath}\" was not found.");
		}

		// The file is loaded first. Then its hash becomes the decryptor's Salt, and its content
		// supplies the encrypted values.
		TextKeyFile keyFile = new();
		await keyFile.LoadAsync(keyFilePath, cancellationToken: cancellationToken);
		using StringDecryptor decryptor = new()
		{
			Salt = keyFile.GetHash()
		};

		// The first entry decrypts to the service id and the second to the password. Extra entries
		// are ignored, and fewer than two throws.
		IEnumerable<string> keyContents = keyFile.GetContent() ?? throw new NullReferenceException("Could not load key file contents.");
		string[] keyContentsArr = keyContents.ToArray();
		if (keyContentsArr.Length < 2)
		{
			throw new IndexOutOfRangeException("Key has an unexpected length. Could not find service id and password.");
		}

		using System.Security.SecureString serviceId = await decryptor.DecryptAsync(keyContentsArr[0], cancellationToken);
		using System.Security.SecureString password = await decryptor.DecryptAsync(keyContentsArr[1], cancellationToken);
		// NetworkCredential.Password turns each SecureString back into a plain string, because
		// Credentials takes strings. SecurityToken stays null and version is fixed.
		return new Credentials()
		{
			Client = credentialOptions.Client,
			Password = new System.Net.NetworkCredential(null, password).Password,
			SecurityToken = null,
			ServiceID = new System.Net.NetworkCredential(null, serviceId).Password,
			Username = credentialOptions.UserName,
			version = "v1"
		};
	}

	/// <summary>
	/// Get output format
	/// </summary>
	/// <param name="defaultValue">
	/// If no output format was found use this value.
	/// </param>
	/// <returns>
	/// The preferred output format
	/// </returns>
	private Format GetOutputFormat(Format defaultValue = Format.EDIHTML)
	{
		// Precedence from lowest to highest is defaultValue, WebAPI.DefaultResponseFormat, then
		// Eligibility.ResponseFormat, and a null or Default value at either level is skipped.
		// Example: DefaultResponseFormat XML with Eligibility.ResponseFormat Default gives XML,
		// and both null gives EDIHTML.
		Format outputFormat = defaultValue;
		if (_configurator.Configuration.WebAPI.DefaultResponseFormat.HasValue)
		{
			if (_configurator.Configuration.WebAPI.DefaultResponseFormat.Value != MessageFormat.Default)
			{
				// Default is excluded above because ToDXCFormat throws for it.
				outputFormat = _configurator.Configuration.WebAPI.DefaultResponseFormat.Value.ToDXCFormat();
			}
		}

		if (_configurator.Configuration.WebAPI.Eligibility.ResponseFormat.HasValue)
		{
			if (_configurator.Configuration.WebAPI.Eligibility.ResponseFormat.Value != MessageFormat.Default)
			{
				outputFormat = _configurator.Configuration.WebAPI.Eligibility.ResponseFormat.Value.ToDXCFormat();
			}
		}

		return outputFormat;
	}

	private DwsClient OpenClient()
	{
		DwsClient client;

		// A null or empty address falls back to DwsClient's parameterless constructor. Otherwise
		// the DwsServicePort configuration is pointed at the configured address.
		if (string.IsNullOrEmpty(_configurator.Configuration.WebAPI.Eligibility.Address))
		{
			client = new DwsClient();
		}
		else
		{
			client = new DwsClient(DwsClient.EndpointConfiguration.DwsServicePort, _configurator.Configuration.WebAPI.Eligibility.Address);
		}

		return client;
	}
}
