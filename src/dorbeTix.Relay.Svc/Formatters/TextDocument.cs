/*
 * Wraps a string as an IDocument. AsString returns exactly the content passed to the constructor,
 * including null, with no parsing or validation.
 */
using LANLADOR.Serialization.Abstractions;

namespace dorbeTix.Relay.Svc.Formatters
{
    internal class TextDocument : IDocument
    {
        #region Fields

        private readonly string _content;

        #endregion Fields

        #region Constructors

        public TextDocument(string content)
        {
            _content = content;
        }

        #endregion Constructors

        #region Methods

        public string AsString() => _content;

        #endregion Methods
    }
}
