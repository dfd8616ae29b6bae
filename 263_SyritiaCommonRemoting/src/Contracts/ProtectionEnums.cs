namespace Syritia.CommonRemoting.Security.Cryptography
{
    /// <summary>
    /// What a data protection algorithm protects; None means no protection.
    /// </summary>
    public enum DataProtectionTargets
    {
        None = 0
    }

    /// <summary>
    /// Protection algorithm a basic security handshake asks for. The value travels as it is.
    /// </summary>
    public enum BasicProtectionAlgorithm
    {
    }
}
