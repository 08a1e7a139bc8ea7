using dorbeTix.Relay.Svc.Formatters.dorbeTix.Eligibility.DXC;

using Endpoint.DentalXChange.SOAP.GEN;

using LANLADOR.Serialization.EDI.Parsers;

using System.Threading.Tasks;

namespace dorbeTix.Relay.Svc
{
    /// <summary>
    /// Relays one desktop eligibility request: the 270 file named by the argument is cleaned, looked
    /// up through the DentalXChange plug-in, and the desktop's XML reply is written to standard output.
    /// </summary>
    internal static class Program
    {
        #region Methods

        public static async Task<int> Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("Usage: dorbeTix.Relay.Svc <270 request file>");
                return 2;
            }

            try
            {
                var request = EDISerializer.Default.Deserialize<EDIDocument>(await File.ReadAllTextAsync(args[0]));
                var formattedRequest = await new LookupRequestFormatter().FormatAsync(request);
                var reply = await new SOAPService().LookupAsync(formattedRequest);
                var desktopReply = await new LookupResponseFormatter().FormatAsync(reply);

                Console.WriteLine(desktopReply.AsString());
                return 0;
            }
            catch (Exception exception)
            {
                Console.Error.WriteLine($"Lookup failed: {exception.Message.ReplaceLineEndings(" ")}");
                return 1;
            }
        }

        #endregion Methods
    }
}
