/*
 * Declares remote interfaces for managing named identity stores and trust stores, together with
 * the list, key and error types they share. ITrustStoreManagementService repeats the identity
 * interface's store and list operations under its own numbers 1 to 8, while the identity interface
 * adds the key pair, CSR and certificate methods numbered 5 to 7 and 12 to 16. Store names are
 * limited to 64 characters throughout. ListStores reports no error, other methods that return data
 * report SecurityConfigurationError through an out parameter, and the remaining methods return it
 * directly.
 */
using Arp.Base.Rsc.Commons.Services;

namespace Arp.Services.SecurityStoreManager.Services.Internal
{
    [RscService("Arp")]
    [Secure, Wbm]
    public interface IIdentityStoreManagementService
    {
        [RscMethod(1)]
        [return: MaxStringSize(64)]
        string[] ListStores();

        [RscMethod(2)]
        SecurityConfigurationError AddStore([MaxStringSize(64)] string storeName);

        [RscMethod(3)]
        SecurityConfigurationError DeleteStore([MaxStringSize(64)] string storeName);

        [RscMethod(4)]
        SecurityConfigurationError RenameStore([MaxStringSize(64)] string oldName, [MaxStringSize(64)] string newName);

        /// <summary>
        /// Every byte array in this file, whether parameter or return value, carries
        /// CppType("byte").
        /// </summary>
        [RscMethod(5)]
        [return: CppType("byte")]
        byte[] ReadPublicKey([MaxStringSize(64)] string storeName, out SecurityConfigurationError error);

        [RscMethod(6)]
        SecurityConfigurationError SetKeyPair([MaxStringSize(64)] string storeName,
            [CppType("byte")] byte[] data);

        [RscMethod(7)]
        [return: CppType("byte")]
        byte[] ReadCertificate([MaxStringSize(64)] string storeName, out SecurityConfigurationError error);

        /// <summary>
        /// listType picks one of the four StoreListType lists of the store; the result is ItemInfo
        /// records rather than raw bytes, and GetData returns the bytes for one named item.
        /// </summary>
        [RscMethod(8)]
        [return: MaxStringSize(64)]
        ItemInfo[] List([MaxStringSize(64)] string storeName, StoreListType listType, out SecurityConfigurationError error);

        [RscMethod(9)]
        SecurityConfigurationError AddToList([MaxStringSize(64)] string storeName, StoreListType listType, [CppType("byte")] byte[] certificateData);

        /// <summary>
        /// certificateName may be up to 128 characters here, while GetData limits the same
        /// parameter to 64.
        /// </summary>
        [RscMethod(10)]
        SecurityConfigurationError DeleteFromList([MaxStringSize(64)] string storeName, StoreListType listType,
            [MaxStringSize(128)] string certificateName);

        [RscMethod(11)]
        [return: CppType("byte")]
        byte[] GetData([MaxStringSize(64)] string storeName, StoreListType listType, [MaxStringSize(64)] string certificateName, out SecurityConfigurationError error);

        [RscMethod(12)]
        SecurityConfigurationError GenerateKeyPair([MaxStringSize(64)] string storeName, KeyPairType type);

        [RscMethod(13)]
        [return: CppType("byte")]
        byte[] GenerateCSR(
            [MaxStringSize(64)] string storeName,
            out SecurityConfigurationError error);
        
        [RscMethod(14)]
        SecurityConfigurationError SetCertificate(
            [MaxStringSize(64)] string storeName,
            [CppType("byte")] byte[] certificateData);

        /// <summary>
        /// The bool carries only the match result, and failures are reported separately through
        /// error, so callers need both outputs to tell a mismatch from a failed check.
        /// </summary>
        [RscMethod(15)]
        bool VerifyCertMatchesWithPrivateKey([MaxStringSize(64)] string storeName, out SecurityConfigurationError error);

        [RscMethod(16)]
        KeyPairType GetKeyType([MaxStringSize(64)] string storeName, out SecurityConfigurationError error);

    }

    [RscService("Arp"), Secure, Wbm]
    public interface ITrustStoreManagementService
    {
        [RscMethod(1)]
        [return: MaxStringSize(64)]
        string[] ListStores();

        [RscMethod(2)]
        SecurityConfigurationError AddStore([MaxStringSize(64)] string trustStoreName);

        [RscMethod(3)]
        SecurityConfigurationError DeleteStore([MaxStringSize(64)] string trustStoreName);

        [RscMethod(4)]
        SecurityConfigurationError RenameStore([MaxStringSize(64)] string oldName, [MaxStringSize(64)] string newName);

        [RscMethod(5)]
        [return: MaxStringSize(64)]
        ItemInfo[] List([MaxStringSize(64)] string trustStoreName, StoreListType listType, out SecurityConfigurationError error);

        [RscMethod(6)]
        SecurityConfigurationError AddToList([MaxStringSize(64)] string trustStoreName, StoreListType listType,
            [CppType("byte")] byte[] certificateData);

        [RscMethod(7)]
        SecurityConfigurationError DeleteFromList([MaxStringSize(64)] string trustStoreName, StoreListType listType,
            [MaxStringSize(128)] string certificateName);

        [RscMethod(8)]
        [return: CppType("byte")]
        byte[] GetData([MaxStringSize(64)] string trustStoreName, StoreListType listType,
            [MaxStringSize(64)] string certificateName, out SecurityConfigurationError error);

    }

    /// <summary>
    /// Four list kinds are numbered 0 to 3: a trust list and an issuer list, each with a CRL
    /// counterpart.
    /// </summary>
    public enum StoreListType
    {
        TrustList = 0,
        IssuerList = 1,
        TrustCrlList = 2,
        IssuerCrlList = 3,
    };

    /// <summary>
    /// Describes one list entry; Type distinguishes certificates (Cert = 0) from CRLs (CRL = 1),
    /// and the struct holds both Cert-prefixed and Crl-prefixed fields.
    /// </summary>
    [Wbm]
    public struct ItemInfo
    {
        public enum InfoType {Cert = 0, CRL = 1 };

        public InfoType Type;
        [MaxStringSize(128)] public string Identifier;
        [MaxStringSize(128)] public string CertSerialNumberHex;
        /// <summary>
        /// ISO 8601 time fields are capped at 32 characters, RFC 2253 distinguished names at 256,
        /// and common names, serial numbers and CRL numbers at 128.
        /// </summary>
        [MaxStringSize(32)] public string CertValidityNotBeforeIso8601;
        [MaxStringSize(32)] public string CertValidityNotAfterIso8601;
        [MaxStringSize(256)] public string CertSubjectRfc2253;
        [MaxStringSize(128)] public string CertSubjectAttributeCommonName;
        [MaxStringSize(256)] public string CertIssuerRfc2253;
        [MaxStringSize(128)] public string CertIssuerAttributeCommonName;
        [MaxStringSize(128)] public string CrlNumberHex;
        [MaxStringSize(256)] public string CrlIssuerRfc2253;
        [MaxStringSize(128)] public string CrlIssuerAttributeCommonName;
        [MaxStringSize(32)] public string CrlThisUpdateIso8601;
        [MaxStringSize(32)] public string CrlNextUpdateIso8601;
    };

    /// <summary>
    /// None is 0, so a default-initialized KeyPairType reads as None.
    /// </summary>
    public enum KeyPairType
    {
        None = 0,
        RSA_2048 = 1,
        RSA_4096 = 2,
        RSA_TPM_2048 = 3,
        ECDSA_TPM_SECP256R1 = 4
    }

    /// <summary>
    /// None is 0 and therefore the default value; the members run contiguously from 0 to 10, with
    /// StoreExists last.
    /// </summary>
    public enum SecurityConfigurationError
    {
        None = 0,
        StoreNotFound = 1,
        ItemNotFound = 2,
        IOError = 3,
        ListTypeNotSupported = 4,
        DecodeError = 5,
        NotImplemented = 6,
        KeyTypeNotSupported = 7,
        ReadOnly = 8,
        UnknownError = 9,
        StoreExists = 10,
    }
}
