/*
 * Application identifiers numbered from 0, with Unknown set to -1.
 */
namespace MelbeLor.Enums;

public enum AppIds
{
    Unknown = -1,
    Ws = 0,
    WsLogin = 1,
    WsIceSoap = 2,
    TbPortal = 3,
    TbConn = 4,
    TbSchema = 5,
    Connector = 6,
    Erp = 7,
    GibSvc = 8,
}
