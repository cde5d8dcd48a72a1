/*
 * Signs ledger XML on the seal card and returns the signed text. The steps run in a fixed order:
 * resolve the PKCS#11 library, parse the XML, take a lease from Pkcs11Access keyed by ledger type,
 * open the card, pick a signing certificate, log in with the PIN, then compute and append the
 * signature. Every failure comes back as a WsResult error rather than an exception, and a wrong
 * PIN gets its own message.
 */
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using Net.Pkcs11Interop.Common;
using MelbeLor.Enums;
using MelbeLor.Helpers.Interfaces;
using MelbeLor.Models;
using MelbeLor.Signing;

namespace MelbeLor.Helpers;

/// <summary>
/// Signs a ledger with the seal card: an enveloped XML signature (RSA-SHA256) with the first
/// signature certificate on the card, added as the last child of the document element.
/// </summary>
public class LedgerHelper : ILedgerHelper
{
    public WsResult SignLedger(string xmlContent, LedgerTypes ledgerType, string pinCode)
    {
        var path = Pkcs11Access.ResolveLibraryPath();
        if (path is null)
            return new WsResult("PKCS#11 kütüphanesi bulunamadı. Ayarlardan Pkcs11LibraryPath belirtin (mali mühür kartı için genelde akisp11.dll).", hasError: true);

        // PreserveWhitespace keeps the text exactly as given, so the signed content is what the
        // caller sent.
        var doc = new XmlDocument { PreserveWhitespace = true };
        try
        {
            doc.LoadXml(xmlContent);
        }
        catch (XmlException ex)
        {
            return new WsResult("Defter içeriği geçerli bir XML değil: " + ex.Message, hasError: true);
        }

        // The lease is taken only after the library and XML checks pass. When it is refused, the
        // busy text becomes the error.
        if (!Pkcs11Access.TryAcquire("LEDGER_" + ledgerType, out var lease, out var busy))
            return new WsResult(busy, hasError: true);

        // The lease is released after the card session, which is disposed first as the inner
        // using.
        using (lease)
        try
        {
            using var card = Pkcs11MaliMuhurCard.Open(path);
            var certs = card.ListSignatureCertificates();
            // This check comes before Login, so a card without a usable certificate never receives
            // the PIN.
            if (certs.Count == 0)
                return new WsResult("Kartta geçerli bir imza sertifikası bulunamadı.", hasError: true);
            card.Login(pinCode);

            var cert = certs[0];
            var signedXml = new SignedXml(doc) { SigningKey = card.GetPrivateKey(cert) };
            signedXml.SignedInfo!.SignatureMethod = SignedXml.XmlDsigRSASHA256Url;
            // The empty URI references the whole document. The enveloped transform leaves the
            // signature element out of the digest, so appending that element afterwards keeps the
            // digest valid.
            var reference = new Reference("") { DigestMethod = SignedXml.XmlDsigSHA256Url };
            reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            reference.AddTransform(new XmlDsigC14NTransform());
            signedXml.AddReference(reference);
            signedXml.KeyInfo = new KeyInfo();
            signedXml.KeyInfo.AddClause(new KeyInfoX509Data(cert));
            signedXml.ComputeSignature();

            // The signature element is imported into doc and appended as the last child of the
            // root element.
            doc.DocumentElement!.AppendChild(doc.ImportNode(signedXml.GetXml(), true));
            var signed = doc.OuterXml;
            // ContentLength is the UTF-8 byte count of the signed text, not its character count.
            return new WsResult { ReturnObject = signed, ContentLength = Encoding.UTF8.GetByteCount(signed) };
        }
        catch (Pkcs11Exception ex) when (ex.RV == CKR.CKR_PIN_INCORRECT)
        {
            // Only a wrong PIN is singled out; any other card error falls through to the general
            // handler and returns the exception message.
            ErpLogger.Logger.Warning("LedgerHelper.SignLedger: PIN hatalı.");
            return new WsResult("Mali mühür PIN kodu hatalı.", hasError: true);
        }
        catch (Exception ex)
        {
            ErpLogger.Logger.Error(ex, "LedgerHelper.SignLedger");
            return new WsResult(ex.Message, hasError: true);
        }
    }
}
