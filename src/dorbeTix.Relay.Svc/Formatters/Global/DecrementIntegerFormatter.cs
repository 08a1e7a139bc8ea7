/*
 * Returns a numeric string as its value minus one and leaves any other text unchanged. The async
 * form only checks cancellation and wraps the synchronous result.
 */
using LANLADOR.Formatting.Abstractions.Generic;

using System.Threading;
using System.Threading.Tasks;

namespace dorbeTix.Relay.Svc.Formatters.Global
{
    internal sealed class DecrementIntegerFormatter : IValueFormatter<string>
    {
        #region Methods

        public string Format(string value)
        {
            // The value is parsed as a long, so "10" becomes "9", while "abc", an empty string or
            // a number outside the long range fails TryParse and is returned as given.
            if (long.TryParse(value, out var numValue))
                return Convert.ToString(--numValue);

            return value;
        }

        public async Task<string> FormatAsync(string value, CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();

            return await Task.FromResult(Format(value));
        }

        #endregion Methods
    }
}
