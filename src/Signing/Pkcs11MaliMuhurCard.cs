/*
 * Wraps one PKCS#11 session on the first slot that holds a token. Open loads the module and opens
 * a read-only session. ListSignatureCertificates records each signing certificate's CKA_ID under
 * its thumbprint. Login unlocks the token, and GetPrivateKey uses the recorded id to find the
 * matching private key, returning an RSA whose SignHash has the card do the signing. The calls
 * depend on this order: GetPrivateKey knows only certificates listed earlier, and signing needs
 * the login. Dispose logs out when logged in, then releases the session and the module.
 */
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Net.Pkcs11Interop.Common;
using Net.Pkcs11Interop.HighLevelAPI;

namespace MelbeLor.Signing;

/// <summary>
/// One open session on the seal card (mali mühür) through its PKCS#11 module.
/// </summary>
public sealed class Pkcs11MaliMuhurCard : IDisposable
{
    static Pkcs11MaliMuhurCard()
    {
        // Pkcs11Interop imports dlopen from "libdl", which current Linux distributions ship only
        // as libdl.so.2.
        if (OperatingSystem.IsLinux())
            NativeLibrary.SetDllImportResolver(typeof(Pkcs11InteropFactories).Assembly, (name, assembly, searchPath) =>
                name == "libdl" ? NativeLibrary.Load("libdl.so.2") : IntPtr.Zero);
    }

    private readonly Pkcs11InteropFactories _factories = new();
    private readonly IPkcs11Library _library;
    private readonly ISession _session;
    /// <summary>
    /// This is filled by ListSignatureCertificates and maps a thumbprint to the CKA_ID that links
    /// the certificate to its private key object.
    /// </summary>
    private readonly Dictionary<string, byte[]> _certificateIds = new();
    private bool _loggedIn;

    private Pkcs11MaliMuhurCard(string libraryPath)
    {
        _library = _factories.Pkcs11LibraryFactory.LoadPkcs11Library(_factories, libraryPath, AppType.MultiThreaded);
        // Only the first slot with a token present is used, so with several readers the choice
        // follows the module's slot order.
        var slot = _library.GetSlotList(SlotsType.WithTokenPresent).FirstOrDefault();
        if (slot == null)
        {
            // The module is released here because a constructor that throws never reaches Dispose.
            _library.Dispose();
            throw new InvalidOperationException("Takılı mali mühür kartı bulunamadı.");
        }
        _session = slot.OpenSession(SessionType.ReadOnly);
    }

    public static Pkcs11MaliMuhurCard Open(string libraryPath) => new(libraryPath);

    /// <summary>
    /// The card's X.509 certificates whose key usage allows signing; one with no key-usage
    /// extension counts.
    /// </summary>
    public List<X509Certificate2> ListSignatureCertificates()
    {
        var search = new List<IObjectAttribute>
        {
            _factories.ObjectAttributeFactory.Create(CKA.CKA_CLASS, CKO.CKO_CERTIFICATE),
            _factories.ObjectAttributeFactory.Create(CKA.CKA_CERTIFICATE_TYPE, CKC.CKC_X_509)
        };
        var result = new List<X509Certificate2>();
        foreach (var handle in _session.FindAllObjects(search))
        {
            // The values come back in request order: values[0] is the certificate's DER bytes and
            // values[1] is its CKA_ID.
            var values = _session.GetAttributeValue(handle, [CKA.CKA_VALUE, CKA.CKA_ID]);
            var cert = X509CertificateLoader.LoadCertificate(values[0].GetValueAsByteArray());
            var usage = cert.Extensions.OfType<X509KeyUsageExtension>().FirstOrDefault();
            // A key-usage extension must allow digitalSignature or nonRepudiation.
            if (usage != null && (usage.KeyUsages & (X509KeyUsageFlags.DigitalSignature | X509KeyUsageFlags.NonRepudiation)) == 0)
                continue;
            // A certificate without CKA_ID gets an empty id, and a thumbprint seen twice keeps the
            // later id.
            _certificateIds[cert.Thumbprint] = values[1].GetValueAsByteArray() ?? [];
            result.Add(cert);
        }
        return result;
    }

    public void Login(string pin)
    {
        _session.Login(CKU.CKU_USER, pin);
        // The flag is set only after Login returns, so Dispose logs out only a session that was
        // logged in.
        _loggedIn = true;
    }

    /// <summary>
    /// The card's private key that has the certificate's CKA_ID, as an RSA whose signing asks the
    /// card. Needs Login first.
    /// </summary>
    public RSA GetPrivateKey(X509Certificate2 certificate)
    {
        if (!_certificateIds.TryGetValue(certificate.Thumbprint, out var id))
            throw new InvalidOperationException("Sertifika kartta bulunamadı.");
        var search = new List<IObjectAttribute>
        {
            _factories.ObjectAttributeFactory.Create(CKA.CKA_CLASS, CKO.CKO_PRIVATE_KEY),
            _factories.ObjectAttributeFactory.Create(CKA.CKA_ID, id)
        };
        var key = _session.FindAllObjects(search).FirstOrDefault()
                  ?? throw new InvalidOperationException("Sertifikanın özel anahtarı kartta bulunamadı.");
        using var publicKey = certificate.GetRSAPublicKey() ?? throw new InvalidOperationException("Sertifika RSA anahtarı taşımıyor.");
        // The public parameters are copied out before the certificate's RSA object is disposed
        // when this method returns.
        return new CardRsa(this, key, publicKey.ExportParameters(false));
    }

    /// <summary>
    /// CKM_RSA_PKCS pads and signs the given bytes without hashing them, so callers pass the
    /// already prefixed hash.
    /// </summary>
    private byte[] Sign(IObjectHandle key, byte[] data) =>
        _session.Sign(_factories.MechanismFactory.Create(CKM.CKM_RSA_PKCS), key, data);

    public void Dispose()
    {
        try
        {
            // A failed logout is swallowed so that the session and the module are still released.
            if (_loggedIn)
                _session.Logout();
        }
        catch (Pkcs11Exception)
        {
            // The session is closed below either way.
        }
        _session.Dispose();
        _library.Dispose();
    }

    /// <summary>
    /// RSA whose private operation is a PKCS#1 v1.5 signature made by the card.
    /// </summary>
    private sealed class CardRsa : RSA
    {
        /// <summary>
        /// This prefix is put in front of the hash in SignHash, since the card mechanism adds only
        /// the padding.
        /// </summary>
        private static readonly byte[] Sha256DigestInfo = [0x30, 0x31, 0x30, 0x0d, 0x06, 0x09, 0x60, 0x86, 0x48, 0x01, 0x65, 0x03, 0x04, 0x02, 0x01, 0x05, 0x00, 0x04, 0x20];
        private readonly Pkcs11MaliMuhurCard _card;
        private readonly IObjectHandle _key;
        private readonly RSAParameters _public;

        public CardRsa(Pkcs11MaliMuhurCard card, IObjectHandle key, RSAParameters publicParameters)
        {
            _card = card;
            _key = key;
            _public = publicParameters;
            // The key size in bits comes from the modulus length: a 256-byte modulus gives 2048.
            KeySizeValue = publicParameters.Modulus!.Length * 8;
            LegalKeySizesValue = [new KeySizes(KeySizeValue, KeySizeValue, 0)];
        }

        public override byte[] SignHash(byte[] hash, HashAlgorithmName hashAlgorithm, RSASignaturePadding padding)
        {
            // Only SHA-256 with PKCS#1 v1.5 padding is accepted, which is what SignedXml's
            // RSA-SHA256 signature method requests.
            if (hashAlgorithm != HashAlgorithmName.SHA256 || padding != RSASignaturePadding.Pkcs1)
                throw new CryptographicException("Kart yalnızca RSA-SHA256 PKCS#1 imzası atar.");
            return _card.Sign(_key, [.. Sha256DigestInfo, .. hash]);
        }

        /// <summary>
        /// Public parameters can be read, for example to check a signature. Asking for the private
        /// part throws because it stays on the card.
        /// </summary>
        public override RSAParameters ExportParameters(bool includePrivateParameters) =>
            includePrivateParameters ? throw new CryptographicException("Kartın özel anahtarı dışarı alınamaz.") : _public;

        /// <summary>
        /// The key is bound to the card object and cannot be replaced.
        /// </summary>
        public override void ImportParameters(RSAParameters parameters) => throw new NotSupportedException();
    }
}
