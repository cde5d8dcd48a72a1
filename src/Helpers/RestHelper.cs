/*
 * Sends HTTP requests for one ERP connection and wraps every outcome in a WsResult. Success
 * carries the response text in ReturnObject; a non-success status gives an error whose Code is the
 * numeric status; a thrown exception gives an error with its message. The generic calls take a
 * full URL and optional Basic credentials. The Logo_ calls go to the service URL plus /api/v1 with
 * a bearer token held on the ErpInfo, and they fetch or refresh that token themselves, so every
 * RestHelper built over the same ErpInfo shares it.
 */
using System.Net.Http.Headers;
using System.Text;
using Newtonsoft.Json;
using MelbeLor.Helpers.Interfaces;
using MelbeLor.Models;

namespace MelbeLor.Helpers;

/// <summary>
/// HTTP calls of one ERP connection. Nothing throws: every outcome is a WsResult whose
/// ReturnObject is the response text.
/// </summary>
public class RestHelper : IRestHelper
{
    /// <summary>
    /// One client serves the whole process. Its own timeout is off because each request gets a
    /// per-call limit through a cancellation token.
    /// </summary>
    private static readonly HttpClient Client = new() { Timeout = Timeout.InfiniteTimeSpan };
    private readonly ErpInfo _erp;

    public RestHelper(ErpInfo erp)
    {
        _erp = erp;
    }

    private string LogoUrl => (_erp.ServiceUrl ?? "").TrimEnd('/') + "/api/v1";

    public Task<WsResult> GetGeneric(string ApiUrl, string ApiMethod, string[] HttpAuthInfo = null) =>
        Send(HttpMethod.Get, ApiUrl, ApiMethod, null, HttpAuthInfo, 100, null);

    public Task<WsResult> PostGeneric(string Url, string ApiMethod, object PostObj, string[] HttpAuthInfo = null, int Timeout = 100) =>
        Send(HttpMethod.Post, Url, ApiMethod, PostObj, HttpAuthInfo, Timeout, null);

    public Task<WsResult> PutGeneric(string Url, string ApiMethod, object PutObj, string[] HttpAuthInfo = null) =>
        Send(HttpMethod.Put, Url, ApiMethod, PutObj, HttpAuthInfo, 100, null);

    public async Task<WsResult> Logo_GetAccessToken()
    {
        // This form is posted as-is: Send passes HttpContent through unchanged instead of
        // serializing it as JSON.
        var form = new FormUrlEncodedContent(new Dictionary<string, string>
        {
            ["grant_type"] = "password",
            ["username"] = _erp.ServiceUser ?? "",
            ["password"] = _erp.ServicePassword ?? "",
            ["firmno"] = _erp.FirmCode ?? ""
        });
        var res = await PostGeneric(LogoUrl, "token", form);
        if (res.HasError)
            return res;
        try
        {
            // Response text that doesn't parse as a JSON object ends up in the catch below and
            // becomes an error result.
            dynamic token = JsonConvert.DeserializeObject(res.ReturnObject?.ToString() ?? "");
            _erp.TokenValue = (string)token.access_token;
            return res;
        }
        catch (Exception ex)
        {
            ErpLogger.Logger.Error(ex, "RestHelper.Logo_GetAccessToken");
            return new WsResult("Logo erişim anahtarı okunamadı: " + ex.Message, true);
        }
    }

    public Task<WsResult> Logo_Get(string Metod) => Logo_Send(HttpMethod.Get, Metod, null);

    public Task<WsResult> Logo_Post(string Metod, string param) => Logo_Send(HttpMethod.Post, Metod, param);

    public Task<WsResult> Logo_Put(string Metod, string param) => Logo_Send(HttpMethod.Put, Metod, param);

    /// <summary>
    /// Asks for a token when there is none, and once more when the service answers 401.
    /// </summary>
    private async Task<WsResult> Logo_Send(HttpMethod method, string metod, string? param)
    {
        // There are at most two sends: the first, and one retry after a 401 with the token
        // cleared, so the next pass fetches a fresh token. A second 401, any other outcome, or a
        // failed token request returns at once.
        for (var attempt = 0; ; attempt++)
        {
            if (string.IsNullOrEmpty(_erp.TokenValue))
            {
                var token = await Logo_GetAccessToken();
                if (token.HasError)
                    return token;
            }
            // A non-null bearer makes Send use it and skip any Basic credentials.
            var res = await Send(method, LogoUrl, metod, param, null, 100, _erp.TokenValue);
            if (res.Code != "401" || attempt > 0)
                return res;
            _erp.TokenValue = null;
        }
    }

    private static async Task<WsResult> Send(HttpMethod method, string url, string apiMethod, object? body, string[]? auth, int timeout, string? bearer)
    {
        try
        {
            var address = string.IsNullOrEmpty(apiMethod) ? url : url.TrimEnd('/') + "/" + apiMethod;
            using var request = new HttpRequestMessage(method, address);
            if (bearer != null)
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", bearer);
            else if (auth is { Length: >= 2 })
                request.Headers.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(auth[0] + ":" + auth[1])));
            // The body's type decides its encoding: HttpContent goes as it is, a string is taken
            // as ready JSON, and anything else is serialized with Newtonsoft.
            request.Content = body switch
            {
                null => null,
                HttpContent content => content,
                string json => new StringContent(json, Encoding.UTF8, "application/json"),
                _ => new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json")
            };

            // The timeout is in seconds, and the same token covers reading the body, so a slow
            // body counts against it.
            using var cts = new CancellationTokenSource(TimeSpan.FromSeconds(timeout));
            using var response = await Client.SendAsync(request, cts.Token);
            var text = await response.Content.ReadAsStringAsync(cts.Token);
            if (!response.IsSuccessStatusCode)
                return new WsResult($"{(int)response.StatusCode} {response.ReasonPhrase}: {text}", true) { Code = ((int)response.StatusCode).ToString() };
            return new WsResult { ReturnObject = text, ContentLength = text.Length };
        }
        catch (Exception ex)
        {
            // A timeout cancellation also lands here and becomes an error result with the
            // exception's message.
            ErpLogger.Logger.Error(ex, "RestHelper {Method} {Url}/{ApiMethod}", method, url, apiMethod);
            return new WsResult(ex.Message, true);
        }
    }
}
