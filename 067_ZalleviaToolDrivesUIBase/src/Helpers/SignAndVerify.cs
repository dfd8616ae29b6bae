// Makes the RSA key pair that signed files are signed and verified with (the debug page's "make key pair" command).
using System.IO;
using System.Security.Cryptography;

namespace Zallevia.Tool.Drives.UIBase.Helpers
{
    public static class SignAndVerify
    {
        /// <summary>
        /// Writes a new 2048-bit RSA key pair: the private key (XML) to the given file, the public key beside it
        /// (same name, ".public.xml").
        /// </summary>
        public static void MakeKeyPair(string fileName)
        {
            using (var rsa = new RSACryptoServiceProvider(2048))
            {
                File.WriteAllText(fileName, rsa.ToXmlString(true));
                File.WriteAllText(Path.ChangeExtension(fileName, ".public.xml"), rsa.ToXmlString(false));
            }
        }
    }
}
