using System;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace Zallevia.Commissioning.DataModel.DataSerialization
{
    /// <summary>
    /// Signs the text of a saved file with an RSA key (SHA-256) and verifies such a signature.
    /// </summary>
    // The saved parameter and online files write the text with its Base64 signature on the last line and refuse a file
    // whose signature does not verify. The keys are given as RSA key XML. The keys the saved formats hold are
    // placeholders: with them nothing can be signed (Sign256 throws) and no signature verifies.
    public static class SignAndVerify
    {
        /// <summary>
        /// The signature of the UTF-8 text.
        /// </summary>
        /// <exception cref="CryptographicException">The key can't sign (it is no RSA private key).</exception>
        public static byte[] Sign256(string content, string rsaKeyXml)
        {
            try
            {
                using (var rsa = new RSACryptoServiceProvider())
                {
                    rsa.FromXmlString(rsaKeyXml);
                    return rsa.SignData(Encoding.UTF8.GetBytes(content ?? string.Empty), CryptoConfig.MapNameToOID("SHA256"));
                }
            }
            catch (Exception e) when (e is CryptographicException || e is FormatException || e is XmlException || e is System.Security.XmlSyntaxException || e is ArgumentException)
            {
                throw new CryptographicException("The signing key is not a usable RSA private key.", e);
            }
        }

        /// <summary>
        /// Whether the signature was made over the UTF-8 text with the key; false when the key is no RSA key.
        /// </summary>
        public static bool Verify256(string content, byte[] signature, string rsaKeyXml)
        {
            if (signature == null)
            {
                return false;
            }

            try
            {
                using (var rsa = new RSACryptoServiceProvider())
                {
                    rsa.FromXmlString(rsaKeyXml);
                    return rsa.VerifyData(Encoding.UTF8.GetBytes(content ?? string.Empty), CryptoConfig.MapNameToOID("SHA256"), signature);
                }
            }
            catch (Exception e) when (e is CryptographicException || e is FormatException || e is XmlException || e is System.Security.XmlSyntaxException || e is ArgumentException)
            {
                return false;
            }
        }
    }
}
