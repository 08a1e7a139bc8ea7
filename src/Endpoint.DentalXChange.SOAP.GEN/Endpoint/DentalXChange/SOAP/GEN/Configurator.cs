/*
 * Loads the JSON configuration from a fixed file name in the application's base directory and
 * exposes the result through Configuration. Both constructors run the same load, so settings are
 * read once per instance. Only the logger constructor writes a debug message before loading.
 */
using System;
using System.IO;
using Endpoint.DentalXChange.SOAP.GEN.Configuration;
using Endpoint.DentalXChange.SOAP.GEN.Serialization;
using Microsoft.Extensions.Logging;

namespace Endpoint.DentalXChange.SOAP.GEN;

internal sealed class Configurator
{
	private const string CONFIGURATION_FILE_NAME = "Endpoint.DentalXChange.SOAP.GEN.json";

	private readonly ILogger? _logger;

	public ConfigurationSource Configuration { get; private set; }

	public Configurator()
	{
		LoadConfiguration();
	}

	public Configurator(ILogger? logger)
	{
		_logger = logger;

		LoadConfiguration();
	}

	private void LoadConfiguration()
	{
		_logger?.LogDebug("Loading {configFile} for Enpoint.DentalXChange.SOAP.GEN...", CONFIGURATION_FILE_NAME);

		// Nothing reloads this afterwards, so changes to the file after construction are not seen
		// by this instance.
		Configuration = AppJsonSerializer.Default.DeserializeFromFile<ConfigurationSource>(GetConfigurationFilePath());
	}

	/// <summary>
	/// Built from the AppDomain base directory, so the path does not depend on the current working
	/// directory.
	/// </summary>
	private static string GetConfigurationFilePath()
	{
		return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CONFIGURATION_FILE_NAME);
	}
}
