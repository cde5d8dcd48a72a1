/*
 * Exposes HTTP endpoints under /api/sign that read signature certificates from a PKCS#11 card and
 * sign compressed ledger XML. The diagnostics and certificate-info handlers first resolve the
 * library path and then take an exclusive lease from Pkcs11Access. If the lease is already held,
 * they return the busy message instead. The lease is disposed only after the token has been
 * closed. Every handler answers through Results.Ok with a WsResult, so failures are signalled by
 * hasError rather than by HTTP status. card-status and reset-card-session read or clear the lease
 * state.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using MelbeLor.Enums;
using MelbeLor.Helpers;
using MelbeLor.Models;
using MelbeLor.Models.Ledger;
using MelbeLor.Signing;

namespace MelbeLor.Api;

/// <summary>
/// e-Defter mali mühür (defteri berat) imzalama uçları.
/// </summary>
public static class SignApi
{
    public static void Map(WebApplication app)
    {
        var group = app.MapGroup("/api/sign");

        group.MapGet("/diagnostics", () =>
        {
            var path = Pkcs11Access.ResolveLibraryPath();
            if (path is null)
                return Results.Ok(new WsResult("PKCS#11 kütüphanesi bulunamadı. Ayarlardan Pkcs11LibraryPath belirtin (mali mühür kartı için genelde akisp11.dll).", hasError: true));

            // The tag labels this caller. On failure, busy carries the text handed back to the
            // client.
            if (!Pkcs11Access.TryAcquire("DIAGNOSTICS", out var lease, out var busy))
                return Results.Ok(new WsResult(busy, hasError: true));

            // Wrapping the try in the lease's using releases the lease on every exit path,
            // including the caught exception and early returns.
            using (lease)
            try
            {
                using var token = Pkcs11MaliMuhurCard.Open(path);
                var list = token.ListSignatureCertificates();
                // TimeSpan.Days truncates toward zero. For example, 10.5 days remaining gives 10,
                // a certificate that expired 12 hours ago gives 0, and one that expired 1.5 days
                // ago gives -1.
                var certs = list.Select(c => new { Subject = c.Subject, Issuer = c.Issuer, NotBefore = c.NotBefore, NotAfter = c.NotAfter, DaysLeft = (c.NotAfter.ToUniversalTime() - DateTime.UtcNow).Days }).ToList();
                return Results.Ok(new WsResult { Description = $"PKCS#11 kütüphanesi: {path}", ReturnObject = certs });
            }
            catch (Exception ex)
            {
                ErpLogger.Logger.Error(ex, "SignApi.diagnostics");
                return Results.Ok(new WsResult("Karta erişilemedi: " + ex.Message, hasError: true));
            }
        });

        group.MapGet("/certificate-info", () =>
        {
            var lib = Pkcs11Access.ResolveLibraryPath();
            if (lib is null)
                return Results.Ok(new WsResult("PKCS#11 kütüphanesi bulunamadı. Mali mühür takılı mı kontrol edin.", hasError: true));

            if (!Pkcs11Access.TryAcquire("CERT_INFO", out var lease, out var busy))
                return Results.Ok(new WsResult(busy, hasError: true));

            using (lease)
            try
            {
                using var token = Pkcs11MaliMuhurCard.Open(lib);
                var list = token.ListSignatureCertificates();
                if (list.Count == 0)
                    return Results.Ok(new WsResult("Kartta geçerli bir imza sertifikası bulunamadı.", hasError: true));

                // When the card holds several signature certificates, only the first is reported.
                var cert = list[0];
                var subject = cert.GetNameInfo(System.Security.Cryptography.X509Certificates.X509NameType.SimpleName, forIssuer: false);
                var expiry = cert.NotAfter;
                var daysLeft = (expiry.ToUniversalTime() - DateTime.UtcNow).Days;
                // With daysLeft -1 the certificate is expired, with 0 to 59 it is expiring soon,
                // and with 60 it is neither. Because of truncation, a certificate expired for less
                // than a day still counts as expiring soon.
                var result = new { Subject = subject, ExpiryDate = expiry, DaysLeft = daysLeft, IsExpired = daysLeft < 0, IsExpiringSoon = daysLeft >= 0 && daysLeft < 60 };
                return Results.Ok(new WsResult { Description = subject, ReturnObject = result });
            }
            catch (Exception ex)
            {
                ErpLogger.Logger.Error(ex, "SignApi.certificate-info");
                return Results.Ok(new WsResult("Mali mühür bilgisi okunamadı: " + ex.Message, hasError: true));
            }
        });

        group.MapPost("/ledger", (LedgerModel req) =>
        {
            // Checks run in order and stop at the first failure. A whitespace-only Pin is
            // rejected, while Xml is rejected only when null or empty.
            if (string.IsNullOrWhiteSpace(req.Pin))
                return Results.Ok(new WsResult("Pin gerekli.", hasError: true));
            if (string.IsNullOrEmpty(req.Xml))
                return Results.Ok(new WsResult("Defter içeriği boş.", hasError: true));
            if (req.LedgerType == null || req.LedgerType == LedgerTypes.Unknown)
                return Results.Ok(new WsResult("Defter tipi belirtilmemiş.", hasError: true));

            try
            {
                // Xml arrives compressed. It is decompressed for signing and compressed again
                // below, so the client sends and receives the same encoding.
                var ledger = ContentCompressor.Decompress(req.Xml);
                var result = new LedgerHelper().SignLedger(ledger, req.LedgerType.Value, req.Pin);

                if (result.HasError)
                    return Results.Ok(new WsResult("İmzalama başarısız: " + result.Description, hasError: true));
                // The signed content is taken from ReturnObject.ToString(), so a null or blank
                // string counts as no output.
                if (result.ReturnObject == null || string.IsNullOrWhiteSpace(result.ReturnObject.ToString()))
                    return Results.Ok(new WsResult("İmzalanmış içerik üretilmedi.", hasError: true));

                // The incoming request object is reused as the response payload, with only Xml
                // replaced by the signed, compressed content.
                req.Xml = ContentCompressor.Compress(result.ReturnObject.ToString()!);
                return Results.Ok(new WsResult(req, result.ContentLength));
            }
            catch (Exception ex)
            {
                ErpLogger.Logger.Error(ex, "SignApi.ledger");
                return Results.Ok(new WsResult($"İmzalama başarısız: {ex.Message}", hasError: true));
            }
        });

        // Soft-lock görünürlüğü: bir istemci "neden hâlâ meşgul diyor?" diye bakabilsin.
        group.MapGet("/card-status", () =>
        {
            // Reads the lease state without acquiring it, so this works even while the card is
            // busy.
            var status = Pkcs11Access.GetStatus();
            var desc = status.Busy
                ? $"Kart kilidi {status.HolderTag} tarafından {status.HeldSinceUtc?.ToLocalTime():HH:mm:ss}'den beri tutuluyor ({status.HeldSeconds:F0} sn)."
                : "Kart kilidi boşta.";
            return Results.Ok(new WsResult { Description = desc, ReturnObject = status });
        });

        // Takılı kalmış kart kilidini zorla açar.
        group.MapPost("/reset-card-session", () =>
        {
            // The returned status is treated as the state before the reset: Busy selects the
            // message naming the previous holder and how long it held the lock.
            var status = Pkcs11Access.ForceReset("manuel: POST /api/sign/reset-card-session");
            var desc = status.Busy
                ? $"Kart kilidi zorla açıldı. Önceki sahip: {status.HolderTag}, {status.HeldSeconds:F0} sn tutuyordu."
                : "Kart kilidi zaten boştaydı; yine de sıfırlandı.";
            ErpLogger.Logger.Warning("SignApi.reset-card-session: {Description}", desc);
            return Results.Ok(new WsResult { Description = desc, ReturnObject = status });
        });
    }
}
