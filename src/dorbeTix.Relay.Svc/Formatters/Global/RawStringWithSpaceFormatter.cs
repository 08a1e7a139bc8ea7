/*
 * Appends one trailing space to any string it formats, so "ABC" becomes "ABC " and null becomes a
 * single space. The async form checks cancellation and then returns the synchronous result.
 */
using LANLADOR.Formatting.Abstractions.Generic;

using System.Threading;
using System.Threading.Tasks;

namespace dorbeTix.Relay.Svc.Formatters.Global
{
    internal sealed class RawStringWithSpaceFormatter : IValueFormatter<string>
    {
        #region Methods

        public string Format(string value)
        {
            return $"{value} ";
        }

        public async Task<string> FormatAsync(string value, CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();

            return await Task.FromResult(Format(value));
        }

        #endregion Methods
    }
}
