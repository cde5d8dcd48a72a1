using MelbeLor.Enums;
using MelbeLor.Models;

namespace MelbeLor.Helpers.Interfaces;

/// <summary>
/// Signing needs the seal PIN on every call, so nothing here keeps a session or PIN between
/// ledgers.
/// </summary>
public interface ILedgerHelper
{
    /// <summary>
    /// XML ŞAblonunu imzaya hazırlayıp imzalayınr
    /// </summary>
    /// <param name="xmlContent">Defterin bulunduğu XML dosyasının içeriği</param>
    /// <param name="ledgerType">Defter tipi</param>
    /// <param name="pinCode">Mali Mühür PIN kodu</param>
    WsResult SignLedger(string xmlContent, LedgerTypes ledgerType,string pinCode);
}
