using MelbeLor.Models;

namespace MelbeLor.Helpers.Interfaces;

/// <summary>
/// Every call returns a WsResult instead of throwing, so callers must inspect the result for
/// failure.
/// </summary>
public interface IRestHelper
{
    /// <summary>
    ///     Belirtilen URL ve metod kullanarak API üzerinden veri alınır.
    /// </summary>
    /// <param name="ApiUrl">Erisilecek URL</param>
    /// <param name="ApiMethod">API metodunun adı</param>
    /// <param name="HttpAuthInfo">
    ///     Eğer sertifikasyon ile koruma varsa HTTP authentication ile gönderiliyorsa kullanıcı adi şifre
    ///     bilgileri
    /// </param>
    Task<WsResult> GetGeneric(string ApiUrl, string ApiMethod,
        string[] HttpAuthInfo = null);

    /// <summary>
    /// Belirelilen URL, Metod ve parametreler kullanarak API üzerinden veri gönderilir.
    /// </summary>
    /// <param name="Url">Erisilecek URL</param>
    /// <param name="ApiMethod">API metodunun adi. eger bulunmuyorssa ""</param>
    /// <param name="PostObj">Api post edilecek nesne</param>
    /// <param name="HttpAuthInfo">
    /// Eğer sertifikasyon ile koruma varsa HTTP authentication ile gönderiliyorsa kullanıcı adi şifre
    /// bilgileri
    /// </param>
    Task<WsResult> PostGeneric(string Url, string ApiMethod, object PostObj,
        string[] HttpAuthInfo = null, int Timeout = 100);

    /// <summary>
    /// Belirelilen URL, Metod ve parametreler kullanarak API üzerinden veri güncellenir
    /// </summary>
    Task<WsResult> PutGeneric(string Url, string ApiMethod, object PutObj, string[] HttpAuthInfo = null);

    /// <summary>
    /// The Logo_ members take only a method name and, for writes, a string payload with no URL, so
    /// endpoint and credentials are resolved inside the implementation. The access token is fetched
    /// through its own call.
    /// </summary>
    Task<WsResult> Logo_GetAccessToken();
    Task<WsResult> Logo_Get(string Metod);
    Task<WsResult> Logo_Post(string Metod, string param);
    Task<WsResult> Logo_Put(string Metod, string param);
}
