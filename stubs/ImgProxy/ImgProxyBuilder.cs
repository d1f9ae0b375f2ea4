// Stand-in for the imgproxy URL-builder package, which no registry here serves: only the members the library calls.
using System;
using System.Buffers.Text;
using System.Security.Cryptography;
using System.Text;

namespace ImgProxy
{
    /// <summary>
    /// Builds a signed imgproxy URL: "{endpoint}/{signature}/rs:{type}:{width}:{height}:{enlarge}/{source}".
    /// </summary>
    public class ImgProxyBuilder
    {
        private string _endpoint;
        private byte[] _key;
        private byte[] _salt;
        private string _resize;
        private string _format;

        public static ImgProxyBuilder New => new ImgProxyBuilder();

        public ImgProxyBuilder WithEndpoint(string endpoint)
        {
            _endpoint = endpoint;
            return this;
        }

        /// <summary>
        /// Key and salt are hex strings.
        /// </summary>
        public ImgProxyBuilder WithCredentials(string key, string salt)
        {
            _key = Convert.FromHexString(key);
            _salt = Convert.FromHexString(salt);
            return this;
        }

        public ImgProxyBuilder WithResize(string type, int width, int height, bool enlarge)
        {
            _resize = $"rs:{type}:{width}:{height}:{(enlarge ? 1 : 0)}";
            return this;
        }

        public ImgProxyBuilder WithFormat(string extension)
        {
            _format = extension;
            return this;
        }

        /// <summary>
        /// With encode the source goes in as unpadded base64url, else as plain text.
        /// </summary>
        public string Build(string sourceUrl, bool encode)
        {
            var path = $"/{_resize}/"
                + (encode ? $"{Base64Url.EncodeToString(Encoding.UTF8.GetBytes(sourceUrl))}.{_format}" : $"plain/{sourceUrl}@{_format}");
            byte[] signed = [.. _salt, .. Encoding.UTF8.GetBytes(path)];
            var signature = HMACSHA256.HashData(_key, signed);

            return $"{_endpoint}/{Base64Url.EncodeToString(signature)}{path}";
        }
    }
}
