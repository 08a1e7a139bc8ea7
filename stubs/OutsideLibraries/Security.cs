// Stand-in for the outside LANLADOR path and cryptography libraries, which no registry serves. A key
// file holds the salt on its first line; each further line is base64 of AES-256-CBC (PKCS#7 padding,
// zero IV) with the SHA-256 of the salt as the key, as the README's openssl recipe makes it.
using System.Security;
using System.Security.Cryptography;
using System.Text;

namespace LANLADOR.Path
{
    public static class Utils
    {
        /// <summary>
        /// Expands environment variables and returns the full path; null or empty comes back as given.
        /// </summary>
        public static string FormatPath(string path)
        {
            if (string.IsNullOrEmpty(path))
                return path;

            return System.IO.Path.GetFullPath(Environment.ExpandEnvironmentVariables(path));
        }
    }
}

namespace LANLADOR.Security.Cryptography.Key
{
    public sealed class TextKeyFile
    {
        private string[] _lines = [];

        public async Task LoadAsync(string path, CancellationToken cancellationToken = default)
        {
            var lines = await File.ReadAllLinesAsync(path, cancellationToken);
            _lines = lines.Select(x => x.Trim()).Where(x => x.Length > 0).ToArray();
        }

        /// <summary>
        /// The salt on the first line.
        /// </summary>
        public string GetHash() => _lines.FirstOrDefault();

        /// <summary>
        /// The encrypted lines after the salt.
        /// </summary>
        public IEnumerable<string> GetContent() => _lines.Skip(1);
    }
}

namespace LANLADOR.Security.Cryptography.Decryption.Basic
{
    public sealed class StringDecryptor : IDisposable
    {
        private readonly Aes _aes = Aes.Create();

        public string Salt { get; set; }

        public Task<SecureString> DecryptAsync(string value, CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();

            _aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(Salt));
            var plain = _aes.DecryptCbc(Convert.FromBase64String(value), new byte[16]);

            var result = new SecureString();
            foreach (var character in Encoding.UTF8.GetString(plain))
                result.AppendChar(character);

            CryptographicOperations.ZeroMemory(plain);
            result.MakeReadOnly();

            return Task.FromResult(result);
        }

        public void Dispose() => _aes.Dispose();
    }
}
