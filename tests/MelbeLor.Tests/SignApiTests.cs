/*
 * Drives the agent's /api/sign endpoints over HTTP against the SoftHSM2 token from AgentFixture.
 * It also uses Pkcs11Access's card lock directly. The tests cover listing the certificate, signing
 * a compressed ledger and verifying the result, the order of input checks, and the lock's holder,
 * reset and timeout rules.
 */
using System.Net.Http.Json;
using System.Security.Cryptography.Xml;
using System.Xml;
using MelbeLor.Enums;
using MelbeLor.Helpers;
using MelbeLor.Signing;
using Newtonsoft.Json.Linq;
using Xunit;

namespace MelbeLor.Tests;

[Collection("agent")]
public class SignApiTests(AgentFixture agent)
{
    /// <summary>
    /// The ledger has a default namespace and a declaration. After signing, the Signature element
    /// is expected as the root's last child.
    /// </summary>
    private const string Ledger = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<defter xmlns=\"http://www.edefter.gov.tr\">\n  <baslik>Yevmiye Şubat</baslik>\n  <satir tutar=\"100.00\" />\n</defter>";

    private async Task<JObject> Get(string path) => JObject.Parse(await agent.Client.GetStringAsync(path));

    private async Task<JObject> Post(string path, object? body = null)
    {
        // A null body is sent as an empty JSON object. The body is parsed whatever the status
        // code, so error answers can be checked too.
        using var response = await agent.Client.PostAsJsonAsync(path, body ?? new { });
        return JObject.Parse(await response.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task Diagnostics_ListsTheTokensCertificate()
    {
        var body = await Get("/api/sign/diagnostics");

        Assert.False((bool)body["hasError"]!);
        var cert = Assert.Single((JArray)body["returnObject"]!);
        Assert.Equal(agent.Certificate.Subject, (string?)cert["subject"]);
    }

    [Fact]
    public async Task CertificateInfo_GivesSubjectAndDaysLeft()
    {
        var info = (await Get("/api/sign/certificate-info"))["returnObject"]!;

        Assert.Equal("MelbeLor Test Mali Muhur", (string?)info["subject"]);
        Assert.InRange((int)info["daysLeft"]!, 363, 365);
        // With daysLeft around 364, the certificate is not near expiry.
        Assert.False((bool)info["isExpiringSoon"]!);
    }

    [Fact]
    public async Task Ledger_SignsCompressedXml_AndTheAnswerVerifies()
    {
        // The agent expects the XML compressed with ContentCompressor and the ledger type as the
        // integer value of LedgerTypes.
        var body = await Post("/api/sign/ledger", new { pin = AgentFixture.Pin, xml = ContentCompressor.Compress(Ledger), ledgerType = (int)LedgerTypes.Y });

        Assert.False((bool)body["hasError"]!, (string?)body["description"]);
        // PreserveWhitespace keeps the document exactly as signed. Dropping whitespace would
        // change the canonical form and make the digest check fail.
        var signed = new XmlDocument { PreserveWhitespace = true };
        signed.LoadXml(ContentCompressor.Decompress((string)body["returnObject"]!["xml"]!));
        var signature = (XmlElement)signed.DocumentElement!.LastChild!;
        Assert.Equal("Signature", signature.LocalName);
        var check = new SignedXml(signed);
        check.LoadXml(signature);
        // verifySignatureOnly checks the digests and the signature value with the certificate's
        // key. It skips chain and key-usage validation.
        Assert.True(check.CheckSignature(agent.Certificate, verifySignatureOnly: true));
        // Signing must leave the ledger's own content unchanged.
        Assert.Equal("Yevmiye Şubat", signed.DocumentElement["baslik"]!.InnerText);
    }

    [Fact]
    public async Task LedgerChecks_PinBeforeContent_LedgerType_NotXml_WrongPin()
    {
        var xml = ContentCompressor.Compress(Ledger);

        // Pin and xml are both empty, yet the pin message comes back, so the pin is checked before
        // the content.
        Assert.Equal("Pin gerekli.", (string?)(await Post("/api/sign/ledger", new { pin = "", xml = "" }))["description"]);
        // ledgerType 0 is refused even with a valid pin and valid content.
        Assert.Equal("Defter tipi belirtilmemiş.", (string?)(await Post("/api/sign/ledger", new { pin = AgentFixture.Pin, xml, ledgerType = 0 }))["description"]);
        // The text decompresses correctly but is not XML, so the agent must report an XML error
        // rather than a compression one.
        var notXml = await Post("/api/sign/ledger", new { pin = AgentFixture.Pin, xml = ContentCompressor.Compress("defter değil"), ledgerType = 1 });
        Assert.Contains("XML", (string?)notXml["description"]);
        var wrongPin = await Post("/api/sign/ledger", new { pin = "9999", xml, ledgerType = 1 });
        Assert.True((bool)wrongPin["hasError"]!);
        Assert.Contains("PIN", (string?)wrongPin["description"]);
        // A failed login with a wrong PIN must still release the card lock.
        Assert.False(Pkcs11Access.GetStatus().Busy);
    }

    [Fact]
    public async Task CardStatus_NamesTheHolderWhileALeaseIsHeld()
    {
        // The lease holds the card until it is disposed. Meanwhile card-status reports busy and
        // names the holder tag.
        Assert.True(Pkcs11Access.TryAcquire("TEST_HOLDER", out var lease, out _));
        using (lease)
        {
            var body = await Get("/api/sign/card-status");
            Assert.True((bool)body["returnObject"]!["busy"]!);
            Assert.Contains("TEST_HOLDER", (string?)body["description"]);
        }
        Assert.False(Pkcs11Access.GetStatus().Busy);
    }

    [Fact]
    public async Task ResetCardSession_ReturnsThePreviousHolder()
    {
        // The lease is never disposed before the call, which stands for a job that never lets go.
        Assert.True(Pkcs11Access.TryAcquire("STUCK_JOB", out var lease, out _));

        var body = await Post("/api/sign/reset-card-session");

        Assert.Contains("Önceki sahip: STUCK_JOB", (string?)body["description"]);
        Assert.False(Pkcs11Access.GetStatus().Busy);
        // Disposing the old lease after the reset must not harm the lock. The next test checks the
        // same case with a new holder.
        lease.Dispose();
    }

    [Fact]
    public void CardLock_ShortWaitFailsNamingTheHolder_AndALateOldLeaseDoesNotFreeTheNewHolder()
    {
        Assert.True(Pkcs11Access.TryAcquire("HOLDER_A", out var old, out _));
        // HOLDER_A still holds the card, so a 300 ms wait fails and the error names HOLDER_A.
        Assert.False(Pkcs11Access.TryAcquire("WAITER", out _, out var error, TimeSpan.FromMilliseconds(300)));
        Assert.Contains("HOLDER_A", error);

        Pkcs11Access.ForceReset("test");
        Assert.True(Pkcs11Access.TryAcquire("HOLDER_B", out var current, out _));
        // A lease from before ForceReset is disposed while HOLDER_B holds the card, and HOLDER_B
        // must stay the holder.
        old.Dispose();

        Assert.Equal("HOLDER_B", Pkcs11Access.GetStatus().HolderTag);
        current.Dispose();
        Assert.False(Pkcs11Access.GetStatus().Busy);
    }
}
